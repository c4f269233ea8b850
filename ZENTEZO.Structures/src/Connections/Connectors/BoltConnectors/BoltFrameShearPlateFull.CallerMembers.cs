namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFrameShearPlateFull set and read under these names.
    public partial class BoltFrameShearPlateFull
    {
        public int AisLeft { get; set; }
    }
}
