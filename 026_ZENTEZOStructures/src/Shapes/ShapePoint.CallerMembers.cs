using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Shapes
{
    // Values the callers of ShapePoint set and read under these names.
    public partial class ShapePoint
    {
        public Vector3d pos { get; set; }
    }
}
