// FeMesher: the product's own mesher, written from what its callers in 021, ZENTEZO.Structures and ZENTEZO.Editor.General use.
using ZENTEZO.Graphics;

namespace FeMesher
{
    /// <summary>
    /// Geometry the mesher places nodes with.
    /// </summary>
    public static class Mesher
    {
        /// <summary>
        /// The point of the line through start and end nearest to point; with clamp it is kept
        /// between the two ends.
        /// </summary>
        public static Vector3d FindClosestPointToCurve(Vector3d start, Vector3d end, Vector3d point, bool clamp)
        {
            var d = end - start;
            var l2 = d.Dot(d);
            if (l2 == 0)
                return start;
            var t = (point - start).Dot(d) / l2;
            if (clamp)
                t = System.Math.Max(0, System.Math.Min(1, t));
            return start + d * t;
        }
    }
}
