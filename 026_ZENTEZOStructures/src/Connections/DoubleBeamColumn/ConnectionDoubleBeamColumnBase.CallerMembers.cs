using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    // Values the callers of ConnectionDoubleBeamColumnBase set and read under these names.
    public partial class ConnectionDoubleBeamColumnBase
    {
        public Connector[] Bolts { get; set; }
    }
}
