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

        /// <summary>
        /// Where the local origin stands (zero for a pure rotation).
        /// </summary>
        public Vector3d Origin;

        public static Matrix4d BasisChange(Vector3d v1, Vector3d v2) => new Matrix4d { X = v1, Y = v2, Z = v1.Cross(v2) };

        public static Matrix4d Identity => new Matrix4d { X = Vector3d.I, Y = new Vector3d(0, 1, 0), Z = new Vector3d(0, 0, 1) };

        /// <summary>
        /// The local system at the origin with x along xvector and y along yvector (z = x × y),
        /// both taken as units.
        /// </summary>
        public static Matrix4d LocalZeroTransform(Vector3d origin, Vector3d xvector, Vector3d yvector)
        {
            var m = BasisChange(xvector.Normalized, yvector.Normalized);
            m.Origin = origin;
            return m;
        }

        /// <summary>
        /// The local point in global coordinates: the origin plus its coordinates along the axes.
        /// </summary>
        public Vector3d GetDotVector(Vector3d p) => Origin + X * p.x + Y * p.y + Z * p.z;

        public Vector3f[] GetDotVector(Vector3d[] points) => points.Select(p => (Vector3f)GetDotVector(p)).ToArray();

        /// <summary>
        /// The vector turned by the axes (the origin left out).
        /// </summary>
        public static Vector3f operator *(Matrix4d m, Vector3d v) => (Vector3f)(m.GetDotVector(v) - m.Origin);
    }

    /// <summary>
    /// Plane geometry of the floor sections: points in a floor's local basis, clipped outlines.
    /// </summary>
    public static class FloorGeometry
    {
        /// <summary>
        /// The turn by the angle in degrees, clockwise in plan (about -Z): the x axis goes to
        /// (cos, -sin, 0). Cos and sin are rounded to 12 places, so quarter turns are exact.
        /// </summary>
        public static Matrix4d Conv_ToradianRounded(this float degrees)
        {
            double radian = degrees * Math.PI / 180, c = Math.Round(Math.Cos(radian), 12), s = Math.Round(Math.Sin(radian), 12);
            return new Matrix4d { X = new Vector3d(c, -s, 0), Y = new Vector3d(s, c, 0), Z = new Vector3d(0, 0, 1) };
        }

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
