namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltSlot set and read under these names.
    public partial class BoltSlot
    {
        public double Distance { get; set; }
    }
}
