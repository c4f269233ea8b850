using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Values the callers of PartGussetTriangleBottom set and read under these names.
    public partial class PartGussetTriangleBottom
    {
        public Vector3d BaseLine { get; set; }

        public bool IsVisibleByConnector { get; set; }

        public Vector2d Offset { get; set; }

        public double StartHorizontal1 { get; set; }

        public double StartHorizontal2 { get; set; }

        public double StartVertical1 { get; set; }

        public double StartVertical2 { get; set; }
    }
}
