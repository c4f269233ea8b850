using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of BoltConnectionSurface set and read under these names.
    public partial class BoltConnectionSurface
    {
        public Vector3d[] Points { get; set; }
    }
}
