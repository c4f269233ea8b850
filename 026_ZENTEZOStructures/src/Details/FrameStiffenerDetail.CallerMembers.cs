namespace ZENTEZO.Structures.Details
{
    // Values the callers of FrameStiffenerDetail set and read under these names.
    public partial class FrameStiffenerDetail
    {
        public ConstraintTypeEnum ConstraintType { get; set; }

        public string Name { get; set; }

        public int Z { get; set; }
    }
}
