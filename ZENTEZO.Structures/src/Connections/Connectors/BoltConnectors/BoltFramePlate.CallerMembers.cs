using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltFramePlate set and read under these names.
    public partial class BoltFramePlate
    {
        public bool BaseOnSetPoint { get; set; }

        public double BoltLengthDecreaseValue { get; set; }

        public double NutFacePullFromSurface { get; set; }

        public double Type { get; set; }
    }
}
