namespace ZENTEZO.Structures.Connections.Connectors
{
    // Values the callers of AnchorFoundBasePlate set and read under these names.
    public partial class AnchorFoundBasePlate
    {
        public bool IsOnPlate { get; set; }
    }
}
