using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of WeldConnectionSurface set and read under these names.
    public partial class WeldConnectionSurface
    {
        public Vector3d Normal { get; set; }

        public Vector3d[] Points { get; set; }

        public float Thickness { get; set; }
    }
}
