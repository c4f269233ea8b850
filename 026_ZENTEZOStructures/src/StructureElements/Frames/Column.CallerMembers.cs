namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of Column set and read under these names.
    public partial class Column
    {
        public float B { get; set; }

        public bool IsScaffold { get; set; }
    }
}
