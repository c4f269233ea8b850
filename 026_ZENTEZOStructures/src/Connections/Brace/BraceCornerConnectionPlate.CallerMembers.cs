using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Brace
{
    // Values the callers of BraceCornerConnectionPlate set and read under these names.
    public partial class BraceCornerConnectionPlate
    {
        public Vector3d Orientation { get; set; }
    }
}
