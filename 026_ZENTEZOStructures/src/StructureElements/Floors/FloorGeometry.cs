using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    /// <summary>
    /// A change of basis to the axes v1, v2 and their normal v1 x v2 (the rows of the rotation).
    /// </summary>
    public class Matrix4d
    {
        public Vector3d X, Y, Z;

        public static Matrix4d BasisChange(Vector3d v1, Vector3d v2) => new Matrix4d { X = v1, Y = v2, Z = v1.Cross(v2) };
    }

    /// <summary>
    /// Plane geometry of the floor sections: points in a floor's local basis, clipped outlines.
    /// </summary>
    public static class FloorGeometry
    {
        /// <summary>
        /// The point's coordinates in the matrix's basis.
        /// </summary>
        public static Vector3d Rotate(this Vector3d p, Matrix4d m) => new Vector3d(p.Dot(m.X), p.Dot(m.Y), p.Dot(m.Z));

        /// <summary>
        /// The outline clipped to the convex bound, walked either way (Sutherland-Hodgman): the
        /// part inside, or null where none is; outside gets the outline's points that lie outside.
        /// </summary>
        public static object Crop(this Vector2d[] outline, Vector2d[] bound, out Vector2d[] outside)
        {
            double Side(Vector2d a, Vector2d b, Vector2d p) => (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);
            double sense = Math.Sign(Enumerable.Range(0, bound.Length).Sum(i => Side(bound[0], bound[i], bound[(i + 1) % bound.Length])));
            var result = outline.ToList();
            for (int i = 0; i < bound.Length && result.Count > 0; i++)
            {
                Vector2d a = bound[i], b = bound[(i + 1) % bound.Length];
                var input = result;
                result = new List<Vector2d>();
                for (int j = 0; j < input.Count; j++)
                {
                    Vector2d p = input[j], q = input[(j + 1) % input.Count];
                    double sp = sense * Side(a, b, p), sq = sense * Side(a, b, q);
                    if (sp >= 0)
                        result.Add(p);
                    if (sp * sq < 0)
                        result.Add(p + (q - p) * (sp / (sp - sq)));
                }
            }
            outside = outline.Where(p => !result.Contains(p)).ToArray();
            return result.Count > 2 ? result.ToArray() : null;
        }

        /// <summary>
        /// The point at parameter t of the edge's points (0: its first, 1: its last), taken
        /// between the neighbouring points.
        /// </summary>
        public static Vector3d GetPoint(this RegionEdgeBase edge, double t)
        {
            var points = edge.GetPoints();
            double at = t * (points.Length - 1);
            int i = Math.Min((int)at, points.Length - 2);
            return points.Length == 1 ? (Vector3d)points[0] : ((Vector3d)points[i]).Lerp((Vector3d)points[i + 1], at - i);
        }
    }
}
