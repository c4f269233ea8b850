using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Shapes
{
    // Values the callers of ShapePoint set and read under these names.
    public partial class ShapePoint
    {
        /// <summary>
        /// The point's position (Position under its other name).
        /// </summary>
        public Vector3d pos { get => Position; set => Position = value; }

    }
}
