namespace ZENTEZO.Structures.Connections.Connectors
{
    // Values the callers of AnchorFoundBasePlateCircle set and read under these names.
    public partial class AnchorFoundBasePlateCircle
    {
        public float MinMargin { get; set; }
    }
}
