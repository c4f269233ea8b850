using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Values the callers of FrameSegment set and read under these names.
    public partial struct FrameSegment
    {
        public Vector3d P1 { get; set; }

        public Vector3d P2 { get; set; }
    }
}
