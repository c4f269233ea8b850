using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Shapes
{
    /// <summary>
    /// A shape made of points (the anchor points of the elements it stands for) and of other
    /// shapes; its element types tell which kind of elements it stands for.
    /// </summary>
    public class Shape : ShapeBase
    {
        public Shape(Vector3d[] points, ShapeBase[] shapes)
        {
            ShapePoints = points;
            SubShapes = shapes;
        }

        public Vector3d[] ShapePoints { get; }

        public ShapeBase[] SubShapes { get; }

        public string[] ElementType { get; set; }
    }
}
