using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinConnectionBase set and read under these names.
    public partial class PurlinConnectionBase
    {
        public Vector3d EndPoint { get; set; }

        public Plane Plane { get; set; }
    }
}
