namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts
{
    // Values the callers of AnchorBolt set and read under these names.
    public partial class AnchorBolt
    {
        public double CnLevhaK { get; set; }
    }
}
