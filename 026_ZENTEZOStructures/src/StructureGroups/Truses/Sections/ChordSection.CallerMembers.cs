namespace ZENTEZO.Structures.StructureGroups.Truses.Sections
{
    // Values the callers of ChordSection set and read under these names.
    public partial class ChordSection
    {
        public float TopMargin { get; set; }
    }
}
