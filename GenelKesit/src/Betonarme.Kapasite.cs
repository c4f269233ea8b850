using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace GenelKesit
{
    public static partial class Betonarme
    {
        public partial class Malzeme
        {
            /// <summary>
            /// Stress–strain points of the steel and (when not a fixed block) of the concrete.
            /// </summary>
            internal IList<Vec2> CelikModel, BetonModel;
            double epsCu, fcd;
        }

        public partial class KesitMekBil
        {
            /// <summary>
            /// The section's outline, compression side towards +Y.
            /// </summary>
            internal List<Vec2> Kesit = new List<Vec2>();
        }

        public partial class MalzCelik
        {
            /// <summary>
            /// Stress–strain points for positive strains; negative strains mirror them.
            /// </summary>
            internal List<Vec2> Model = new List<Vec2>();
        }

        /// <summary>
        /// The stress of a stress–strain curve (points (ε, σ)) at ε, straight between the
        /// points. A curve given only for positive strains is mirrored for negative ones; past its
        /// ends the stress is 0 (the material has failed).
        /// </summary>
        internal static double ModelGerilme(IList<Vec2> Model, double ε)
        {
            if (Model == null || Model.Count == 0) return 0;
            if (ε < 0 && Model.All(v => v.X >= 0)) return -ModelGerilme(Model, -ε);
            List<Vec2> m = Model.OrderBy(v => v.X).ToList();
            if (ε < m[0].X || ε > m[m.Count - 1].X) return 0;
            for (int i = 1; i < m.Count; i++)
                if (ε <= m[i].X)
                    return m[i].X == m[i - 1].X ? m[i].Y : m[i - 1].Y + (m[i].Y - m[i - 1].Y) * (ε - m[i - 1].X) / (m[i].X - m[i - 1].X);
            return m[m.Count - 1].Y;
        }

        /// <summary>
        /// Section forces for the strain EpsUst at the top fibre, falling by egr a unit of depth:
        /// the concrete above the neutral axis (block, triangle or model) and the bars (their
        /// curve). Compression is positive; the moment is about the section's centroid. Returns
        /// (M, N).
        /// </summary>
        static Vec2 KesitKuvvet(KesitMekBil k, IList<double> DonatiYer, IList<double> DonatiAlan, IList<Vec2> CelikModel,
            double EpsCMAX, double fcd, IList<Vec2> BetonModel, bool UcgenGer, double EpsUst, double egr)
        {
            double c = EpsUst <= 0 ? 0 : egr > 0 ? EpsUst / egr : 1e9 * Math.Max(k.KesitYuk, 1e-9);
            double TEYer = k.UstNok - c;
            Vec2 beton = c <= 0 ? new Vec2(0, k.UstNok)
                : BetonModel != null ? k.BetonBlokKuvvetAgMerModel(TEYer, egr, BetonModel)
                : UcgenGer ? k.BetonBlokKuvvetAgMerElastik(TEYer, egr, fcd / EpsCMAX)
                : k.BetonBlokKuvvetAgMerLimitA(Math.Max(TEYer, k.AltNok - (k.UstNok - k.AltNok) * 10), fcd);
            double N = beton.X, M = beton.X * (beton.Y - k.KesitAgMer);
            for (int i = 0; i < DonatiYer.Count; i++)
            {
                double eps = EpsUst - egr * (k.UstNok - DonatiYer[i]);
                double F = ModelGerilme(CelikModel, eps) * DonatiAlan[i];
                N += F;
                M += F * (DonatiYer[i] - k.KesitAgMer);
            }
            return new Vec2(M, N);
        }

        /// <summary>
        /// The strain plane at which the section carries the axial force KesitN (compression
        /// positive), by halving the interval; (M, N, curvature, neutral axis level). The planes
        /// run from the whole section stretched to the steel's last strain, turning about the
        /// lowest bar at that strain until the top fibre reaches EpsCMAX, then about the top
        /// fibre with the neutral axis going down. Past the section's capacity the last plane is
        /// given.
        /// </summary>
        static Vec4 TarafsizEksenBul(KesitMekBil k, IList<double> DonatiYer, IList<double> DonatiAlan, IList<Vec2> CelikModel,
            double EpsCMAX, double fcd, IList<Vec2> BetonModel, bool UcgenGer, double KesitN)
        {
            double h = Math.Max(k.KesitYuk, 1e-9);
            double epsSu = CelikModel != null && CelikModel.Count > 0 ? CelikModel.Max(v => Math.Abs(v.X)) : 0.01;
            double d = k.UstNok - (DonatiYer.Count > 0 ? DonatiYer.Min() : k.AltNok);
            double c0 = EpsCMAX * d / (EpsCMAX + epsSu);
            void Duzlem(double t, out double EpsUst, out double egr)
            {
                if (t <= 0)
                {
                    EpsUst = -epsSu + (1 + t) * (EpsCMAX + epsSu);
                    egr = (EpsUst + epsSu) / Math.Max(d, 1e-9 * h);
                }
                else
                {
                    EpsUst = EpsCMAX;
                    egr = EpsCMAX / (c0 + t * (21 * h - c0));
                }
            }
            double alt = -1, ust = 1;
            for (int i = 0; i < 200; i++)
            {
                double m = (ust + alt) / 2;
                Duzlem(m, out double e, out double g);
                double N = KesitKuvvet(k, DonatiYer, DonatiAlan, CelikModel, EpsCMAX, fcd, BetonModel, UcgenGer, e, g).Y;
                // A plane further along compresses more of the section.
                if (N > KesitN) ust = m; else alt = m;
            }
            Duzlem((ust + alt) / 2, out double eu, out double egrilik);
            Vec2 MN = KesitKuvvet(k, DonatiYer, DonatiAlan, CelikModel, EpsCMAX, fcd, BetonModel, UcgenGer, eu, egrilik);
            return new Vec4(MN.X, MN.Y, egrilik, k.UstNok - (egrilik > 0 ? eu / egrilik : 0));
        }

        /// <summary>
        /// The section turned so that BasincYon points to +Y (and moved so that AgMer is the
        /// origin), with the bars' levels in that direction.
        /// </summary>
        static void Cevir(Vec2 BasincYon, IList<Vec2> Kesit, IList<Vec2> DonatiYer, Vec2 AgMer, out List<Vec2> Kesit2, out List<double> DonatiYer2)
        {
            Vec2 y = BasincYon.NormalisedVal(), x = new Vec2(y.Y, -y.X);
            Kesit2 = Kesit?.Select(v => new Vec2(Vec2.DotPr(v - AgMer, x), Vec2.DotPr(v - AgMer, y))).ToList();
            DonatiYer2 = DonatiYer?.Select(v => Vec2.DotPr(v - AgMer, y)).ToList();
        }
    }
}
