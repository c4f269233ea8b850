namespace ZENTEZO.Structures.StructureElements.Foundation
{
    // Values the callers of MatSlab set and read under these names.
    public partial class MatSlab
    {
        public bool Enabled { get; set; }
    }
}
