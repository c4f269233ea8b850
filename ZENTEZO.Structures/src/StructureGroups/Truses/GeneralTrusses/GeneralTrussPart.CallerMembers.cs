namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    // Values the callers of GeneralTrussPart set and read under these names.
    public partial class GeneralTrussPart
    {
        public int[] HideIndex { get; set; }
    }
}
