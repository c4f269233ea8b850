using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Shapes;

namespace CNC.Lofts
{
    /// <summary>
    /// The surface lofted from the line p1-p2 to the line p3-p4 (p3 across from p1).
    /// </summary>
    public class Surface4PointLoft : Surface4Edge
    {
        /// <summary>
        /// split, when given, divides both ways; else each way takes its edge's split.
        /// </summary>
        public Surface4PointLoft(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, SplitInfo split) : base(p1, p2, p4, p3)
        {
            if (split != null)
            {
                SplitU = SplitV = split;
            }
        }
    }
}
