namespace ZENTEZO.Structures.Shapes
{
    // Values the callers of EdgeBase set and read under these names.
    public partial class EdgeBase
    {
        public bool IsReverse { get; set; }

        public bool nullentitycreated { get; set; }
    }
}
