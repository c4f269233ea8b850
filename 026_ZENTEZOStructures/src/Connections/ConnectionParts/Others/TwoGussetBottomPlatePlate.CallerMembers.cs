namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Values the callers of TwoGussetBottomPlatePlate set and read under these names.
    public partial class TwoGussetBottomPlatePlate
    {
        public double ZDim { get; set; }
    }
}
