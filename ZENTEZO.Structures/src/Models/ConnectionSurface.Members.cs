using System;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    public partial class ConnectionSurface
    {
        /// <summary>
        /// The surface given where a constraint names no surface of its own (the bottom of the
        /// first layer); it has no points.
        /// </summary>
        public static ConnectionSurface L1Bottom { get; } = new ConnectionSurface();

        /// <summary>
        /// The surface bounded by the bilinear surface's boundary loop.
        /// </summary>
        public ConnectionSurface(ZENTEZO.SolidL.SurfaceD surface) : this(surface.Boundary)
        {
        }

        /// <summary>
        /// How far along the ray it meets the surface; -1 where it misses.
        /// </summary>
        public double Intersect(RayD ray)
        {
            return IntersectRay(ref ray, out var t) != null ? t : -1;
        }
    }
}

namespace Common.Models.Geometry
{
    /// <summary>
    /// Nearest places between rays and the edges of a surface.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Of the rays pos1[i] to pos2[i] and the edges of the closed outline, the ray point and
        /// edge point that come nearest; normal is the outline's normal.
        /// </summary>
        public static void FindNearstEdgeLocation(Vector3d[] pos1, Vector3d[] pos2, Vector3d[] points, out Vector3d raypos, out Vector3d surfaceedgepos, out Vector3d normal)
        {
            raypos = default;
            surfaceedgepos = default;
            normal = points.Length >= 3 ? (points[1] - points[0]).Cross(points[points.Length - 1] - points[0]).Normalize() : default;
            double best = double.MaxValue;
            for (int i = 0; i < Math.Min(pos1.Length, pos2.Length); i++)
            {
                for (int j = 0; j < points.Length; j++)
                {
                    var a = points[j];
                    var b = points[(j + 1) % points.Length];
                    ClosestPoints(pos1[i], pos2[i], a, b, out var p, out var q);
                    double d = (p - q).Length;
                    if (d < best)
                    {
                        best = d;
                        raypos = p;
                        surfaceedgepos = q;
                    }
                }
            }
        }

        /// <summary>
        /// Where the ray from origin along direction meets the plane of the outline points (null
        /// when it runs parallel to it); dist is the signed distance along the unit direction.
        /// </summary>
        public static Vector3d? RayPlaneIntersection(Vector3d origin, Vector3d direction, Vector3d[] points, out double dist)
        {
            dist = 0;
            var normal = ZENTEZO.Structures.ModelCore.NewellSum(points);
            var dir = direction.Normalize();
            double den = normal.Dot(dir);
            if (points.Length < 3 || Math.Abs(den) < 1e-12)
            {
                return null;
            }
            dist = normal.Dot(points[0] - origin) / den;
            return origin + dir * dist;
        }

        /// <summary>
        /// The nearest points of segments p1-p2 and q1-q2.

        /// </summary>
        static void ClosestPoints(Vector3d p1, Vector3d p2, Vector3d q1, Vector3d q2, out Vector3d p, out Vector3d q)
        {
            var d1 = p2 - p1;
            var d2 = q2 - q1;
            var r = p1 - q1;
            double a = d1.Dot(d1), e = d2.Dot(d2), f = d2.Dot(r);
            double s, t;
            if (a <= 1e-12 && e <= 1e-12) { s = t = 0; }
            else if (a <= 1e-12) { s = 0; t = Clamp(f / e); }
            else
            {
                double c = d1.Dot(r);
                if (e <= 1e-12) { t = 0; s = Clamp(-c / a); }
                else
                {
                    double b = d1.Dot(d2), den = a * e - b * b;
                    s = den > 1e-12 ? Clamp((b * f - c * e) / den) : 0;
                    t = (b * s + f) / e;
                    if (t < 0) { t = 0; s = Clamp(-c / a); }
                    else if (t > 1) { t = 1; s = Clamp((b - c) / a); }
                }
            }
            p = p1 + d1 * s;
            q = q1 + d2 * t;
        }

        static double Clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;
    }
}
