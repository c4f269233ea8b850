namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFramePlate set and read under these names.
    public partial class BoltFramePlate
    {
        public double Type { get; set; }
    }
}
