using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFrameSplicePlate set and read under these names.
    public partial class BoltFrameSplicePlate
    {
        public bool IsNegative { get; set; }

        public ConnectionDirection3D Translate_1 { get; set; }

        public ConnectionDirection3D Translate_2 { get; set; }

        public double Type { get; set; }
    }
}
