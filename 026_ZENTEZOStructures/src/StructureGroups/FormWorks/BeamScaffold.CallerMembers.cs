namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    // Values the callers of BeamScaffold set and read under these names.
    public partial class BeamScaffold
    {
        public DikmeTipi FormWorkTip { get; set; }

        public bool IsChanged { get; set; }
    }
}
