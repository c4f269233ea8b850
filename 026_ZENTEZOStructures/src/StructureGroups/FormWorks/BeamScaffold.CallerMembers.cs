namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    // Values the callers of BeamScaffold set and read under these names.
    public partial class BeamScaffold
    {
        public bool IsChanged { get; set; }
    }
}
