using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace GenelKesit
{
    public static partial class Mukavemet
    {
        /// <summary>
        /// Area integrals of a polygon about the origin: A = ∫dA, Sx = ∫y dA, Sy = ∫x dA,
        /// Ixx = ∫y² dA, Iyy = ∫x² dA, Ixy = ∫xy dA. The sign is that of a counter-clockwise
        /// polygon; a clockwise one is turned round, so the area is never negative.
        /// </summary>
        internal struct AlanInteg
        {
            internal double A, Sx, Sy, Ixx, Iyy, Ixy;

            internal static AlanInteg Of(IList<Vec2> p)
            {
                AlanInteg r = default;
                if (p == null || p.Count < 3) return r;
                for (int i = 0; i < p.Count; i++)
                {
                    Vec2 a = p[i], b = p[(i + 1) % p.Count];
                    double c = a.X * b.Y - b.X * a.Y;
                    r.A += c / 2;
                    r.Sy += (a.X + b.X) * c / 6;
                    r.Sx += (a.Y + b.Y) * c / 6;
                    r.Iyy += (a.X * a.X + a.X * b.X + b.X * b.X) * c / 12;
                    r.Ixx += (a.Y * a.Y + a.Y * b.Y + b.Y * b.Y) * c / 12;
                    r.Ixy += (a.X * b.Y + 2 * a.X * a.Y + 2 * b.X * b.Y + b.X * a.Y) * c / 24;
                }
                if (r.A < 0)
                {
                    r.A = -r.A; r.Sx = -r.Sx; r.Sy = -r.Sy; r.Ixx = -r.Ixx; r.Iyy = -r.Iyy; r.Ixy = -r.Ixy;
                }
                return r;
            }

            public static AlanInteg operator +(AlanInteg a, AlanInteg b) => new AlanInteg { A = a.A + b.A, Sx = a.Sx + b.Sx, Sy = a.Sy + b.Sy, Ixx = a.Ixx + b.Ixx, Iyy = a.Iyy + b.Iyy, Ixy = a.Ixy + b.Ixy };
        }

        /// <summary>
        /// The part of the polygon on the side of the line through P along Dir where the normal
        /// (Dir turned a quarter counter-clockwise) points: the part above a horizontal line for
        /// Dir = (1, 0).
        /// </summary>
        internal static List<Vec2> YariDuzlemKes(IList<Vec2> poly, Vec2 P, Vec2 Dir)
        {
            List<Vec2> ret = new List<Vec2>();
            if (poly == null || poly.Count == 0) return ret;
            Vec2 n = new Vec2(-Dir.Y, Dir.X);
            double Side(Vec2 v) => Vec2.DotPr(v - P, n);
            for (int i = 0; i < poly.Count; i++)
            {
                Vec2 a = poly[i], b = poly[(i + 1) % poly.Count];
                double sa = Side(a), sb = Side(b);
                if (sa >= 0) ret.Add(a);
                if ((sa >= 0) != (sb >= 0))
                {
                    double t = sa / (sa - sb);
                    ret.Add(a + (b - a) * t);
                }
            }
            return ret;
        }

        /// <summary>
        /// Total length of the cuts the horizontal line at Y makes through the polygons (the
        /// thickness of the section there).
        /// </summary>
        internal static double KesitGenislik(IEnumerable<IList<Vec2>> polys, double Y)
        {
            double t = 0;
            foreach (var p in polys)
            {
                List<double> xs = new List<double>();
                for (int i = 0; i < p.Count; i++)
                {
                    Vec2 a = p[i], b = p[(i + 1) % p.Count];
                    if ((a.Y > Y) != (b.Y > Y)) xs.Add(a.X + (b.X - a.X) * (Y - a.Y) / (b.Y - a.Y));
                }
                xs.Sort();
                for (int i = 0; i + 1 < xs.Count; i += 2) t += xs[i + 1] - xs[i];
            }
            return t;
        }
    }
}
