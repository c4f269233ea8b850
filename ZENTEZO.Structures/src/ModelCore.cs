using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Plane frames of outlines: the axes a wire is drawn and measured in.
    /// </summary>
    public static class ModelCore
    {
        /// <summary>
        /// Newell's sum of an outline: its normal times twice its area (zero for fewer than three points).
        /// </summary>
        public static Vector3d NewellSum(Vector3d[] p)
        {
            var sum = new Vector3d();
            for (int i = 0; i < p.Length; i++)
            {
                sum += p[i].Cross(p[(i + 1) % p.Length]);
            }
            return sum;
        }

        /// <summary>
        /// The wire's plane frame: origin at its first point, v1 along its first side and v2 across
        /// it in the plane (v1, v2 and the wire's normal are right-handed).
        /// </summary>
        public static void CalculateEdges2d(Wire wire, out Vector3d origin, out Vector3d v1, out Vector3d v2)
        {
            var p = wire.GetPoints();
            origin = p.Length > 0 ? p[0] : new Vector3d();
            var normal = NewellSum(p);
            normal = normal.GetLength() > 0 ? normal.Normalize() : new Vector3d(0, 0, 1);
            var o = origin;
            var first = p.Skip(1).FirstOrDefault(x => x.DistanceTo(o) > 1e-9);
            v1 = p.Length > 1 && first.DistanceTo(o) > 1e-9 ? (first - o).Normalize() : normal.GetPerpendicular().Normalize();

            v2 = normal.Cross(v1);
        }

        /// <summary>
        /// The points in the frame (origin, v1, v2): x along v1, y along v2, z off the plane.
        /// </summary>
        public static Vector3d[] TranslateToGlobalPlaneForSnapPlaneObjects(Vector3d origin, Vector3d v1, Vector3d v2, Vector3d[] points)
        {
            var normal = v1.Cross(v2);
            return points.Select(x => new Vector3d((x - origin).Dot(v1), (x - origin).Dot(v2), (x - origin).Dot(normal))).ToArray();
        }
    }
}
