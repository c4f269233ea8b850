using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    // Values the callers of FrameArrayHelper set and read under these names.
    public partial class FrameArrayHelper
    {
        public Vector3d Location { get; set; }
    }
}
