namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltLinear set and read under these names.
    public partial class BoltLinear
    {
        public double Count { get; set; }

        public BoltSlot SlotOption { get; set; }

        public double Type { get; set; }
    }
}
