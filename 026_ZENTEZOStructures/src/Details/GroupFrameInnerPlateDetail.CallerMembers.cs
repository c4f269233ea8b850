namespace ZENTEZO.Structures.Details
{
    // Values the callers of GroupFrameInnerPlateDetail set and read under these names.
    public partial class GroupFrameInnerPlateDetail
    {
        public ConstraintTypeEnum ConstraintType { get; set; }
    }
}
