using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Values the callers of PartAngleAsık set and read under these names.
    public partial class PartAngleAsık
    {
        public bool BaseOnRotationAngel1 { get; set; }

        public bool BaseOnSetPoint { get; set; }

        public double Rotationangel { get; set; }

        public Plane UserPlane { get; set; }
    }
}
