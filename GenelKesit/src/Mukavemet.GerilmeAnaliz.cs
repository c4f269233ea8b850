using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace GenelKesit
{
    public static partial class Mukavemet
    {
        public partial class GerilmeAnaliz
        {
            /// <summary>
            /// The point the mechanical properties were asked about, and the centroid found, in the
            /// coordinates of the definition.
            /// </summary>
            internal Vec2f MomPnt;
            public Vec2 AgMerk;

            Profil Ekle(Profil p)
            {
                p.ProfilNo = Tanim.Count;
                Tanim.Add(p);
                kontrol = 0;
                return p;
            }

            /// <summary>
            /// Static moment, about the line through P along Dir, of the part of the section on the
            /// left of that line (above it for Dir = (1, 0)). With Merkezden the profiles moved to
            /// the centroid are used and P is measured from the centroid.
            /// </summary>
            double StatikMomentYari(Vec2 P, Vec2 Dir, bool Merkezden = false)
            {
                Vec2 n = new Vec2(-Dir.Y, Dir.X);
                double s = 0;
                foreach (Profil p in Merkezden ? (IEnumerable<Profil>)AgMerkTan : Tanim)
                {
                    AlanInteg a = AlanInteg.Of(YariDuzlemKes(p.Kose, P, Dir));
                    if (a.A == 0) continue;
                    Vec2 c = new Vec2(a.Sy / a.A, a.Sx / a.A);
                    s += a.A * Vec2.DotPr(c - P, n);
                }
                return s;
            }

            /// <summary>
            /// Plastic modulus for bending about an axis along Dir: the static moments of both
            /// halves about the line that cuts the area in two (found between Min and Max across
            /// the axis).
            /// </summary>
            double PlastikMoment(Vec2 Dir, double Min, double Max)
            {
                Vec2 n = new Vec2(-Dir.Y, Dir.X);
                double AlanUst(double t) => Tanim.Sum(p => AlanInteg.Of(YariDuzlemKes(p.Kose, n * t, Dir)).A);
                // n points up (Dir = (1, 0)) or right (Dir = (0, -1)): the offset t runs along n.
                double lo = Math.Min(Min * (n.X + n.Y), Max * (n.X + n.Y)), hi = Math.Max(Min * (n.X + n.Y), Max * (n.X + n.Y));
                double yarim = Area / 2.0;
                for (int i = 0; i < 100; i++)
                {
                    double m = (lo + hi) / 2;
                    if (AlanUst(m) > yarim) lo = m; else hi = m;
                }
                Vec2 P = n * ((lo + hi) / 2);
                return StatikMomentYari(P, Dir) + StatikMomentYari(P, -Dir);
            }

            public partial class Profil
            {
                /// <summary>
                /// The corners of the profile's outline.
                /// </summary>
                internal List<Vec2> Kose = new List<Vec2>();
                /// <summary>
                /// Moments of inertia laid on those of the outline (given ones).
                /// </summary>
                internal float IxEk, IyEk;
            }

            public partial class KesimBil
            {
                /// <summary>
                /// Shear stress of a unit Vy on the cut.
                /// </summary>
                internal float VyToTau;
            }

            public partial class NokBil
            {
                /// <summary>
                /// Shear stress of a unit Vx on the vertical cut.
                /// </summary>
                internal float VxToTau;
            }
        }
    }
}
