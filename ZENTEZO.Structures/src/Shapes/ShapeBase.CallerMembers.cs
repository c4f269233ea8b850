using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Shapes
{
    // Values the callers of ShapeBase set and read under these names.
    public partial class ShapeBase
    {
        public Vector3d Position { get; set; }
    }
}
