namespace ZENTEZO.Structures.Details
{
    // Values the callers of GroupFrameBattens set and read under these names.
    public partial class GroupFrameBattens
    {
        public ConstraintTypeEnum ConstraintType { get; set; }
    }
}
