using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of ConnectionSurface set and read under these names.
    public partial class ConnectionSurface
    {
        public Vector3d Normal { get; set; }

        public Vector3d[] Points { get; set; }
    }
}
