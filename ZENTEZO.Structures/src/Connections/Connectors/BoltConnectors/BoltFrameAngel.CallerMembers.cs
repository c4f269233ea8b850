using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFrameAngel set and read under these names.
    public partial class BoltFrameAngel
    {
        public int Countrow1 { get; set; }

        public int Countrow2 { get; set; }

        public double Lmin { get; set; }

        public ConnectionDirection3D TranslateDirection { get; set; }

        public double VerticalTopDistance1 { get; set; }
    }
}
