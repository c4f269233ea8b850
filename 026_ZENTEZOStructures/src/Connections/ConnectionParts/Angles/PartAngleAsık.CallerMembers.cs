using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Values the callers of PartAngleAsık set and read under these names.
    public partial class PartAngleAsık
    {
        public Plane UserPlane { get; set; }
    }
}
