namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFrameSplicePlate set and read under these names.
    public partial class BoltFrameSplicePlate
    {
        public bool IsNegative { get; set; }

        public double Type { get; set; }
    }
}
