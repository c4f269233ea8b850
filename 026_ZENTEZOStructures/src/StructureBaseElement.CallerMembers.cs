namespace ZENTEZO.Structures
{
    // Values the callers of StructureBaseElement set and read under these names.
    public partial class StructureBaseElement
    {
        public double GroupID { get; set; }

        public bool IsError { get; set; }
    }
}
