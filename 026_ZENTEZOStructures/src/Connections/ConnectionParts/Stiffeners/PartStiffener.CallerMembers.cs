namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Values the callers of PartStiffener set and read under these names.
    public partial class PartStiffener
    {
        public int RotationApplyValue { get; set; }
    }
}
