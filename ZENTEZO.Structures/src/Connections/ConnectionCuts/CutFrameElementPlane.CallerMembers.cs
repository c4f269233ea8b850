using ZENTEZO.Structures.Connections.SteelConcreteConnections;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of CutFrameElementPlane set and read under these names.
    public partial class CutFrameElementPlane
    {
        public int ApplyculumulativeDistanceToValue { get; set; }

        public ConnectionPosition Position { get; set; }

        public int Proritize { get; set; }
    }
}
