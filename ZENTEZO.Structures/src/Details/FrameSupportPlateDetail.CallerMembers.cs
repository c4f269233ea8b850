namespace ZENTEZO.Structures.Details
{
    // Values the callers of FrameSupportPlateDetail set and read under these names.
    public partial class FrameSupportPlateDetail
    {
        public ConstraintTypeEnum ConstraintType { get; set; }

        public bool InvertOffset { get; set; }
    }
}
