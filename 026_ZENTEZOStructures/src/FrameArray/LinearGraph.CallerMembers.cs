using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    // Values the callers of LinearGraph set and read under these names.
    public partial class LinearGraph
    {
        public Vector3d[] Points { get; set; }

        public Vector3d end { get; set; }

        public Vector3d start { get; set; }
    }
}
