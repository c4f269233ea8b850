using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using GenelKesit;
using nDocument;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements;
using ZENTEZO.Serialization;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.DesingCodes.Ts;
using static KesitHesap.DesignMap;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
namespace KesitHesap
{
    public class TS500StrucCheck : TasarStrucCheck
    {
        internal TS500StrucCheck()
        {
        }

        /// <summary>
        /// TS 500 check of a rectangular concrete column, in kN and m: under each combination at
        /// each design point the least symmetric bars, a quarter in each corner at the cover,
        /// whose N-M capacity at Nd (Betonarme.KesitKap: block 0.85 fcd, εcu = 0.003, bars at
        /// fyd) reaches Md about each axis on its own; at least 1 % and at most 4 % of the section
        /// (7.4.2). fcd = fck / γmc and fyd = fyk / γms (the settings' BetonarmeMalzemeBilgi), the bars S420 unless the column's rebar
        /// info names their steel. Md about each axis is at least Nd (15 mm + 0.03 h) and, in a
        /// slender column, its larger end moment magnified (7.6, Moment); the stirrups carry the
        /// shear about each axis (8.1: Vcr = 0.65 fctd bw d (1 + γ Nd / Ac), γ = 0.07 under
        /// compression and -0.3 under tension, Nd / Ac in MPa; Asw/s for Vd - 0.8 Vcr, at least
        /// 0.3 fctd / fywd bw; Vd at most 0.22 fcd bw d). A circular column (D) takes six bars
        /// (7.4.1) evenly round it at the cover for the resultant moment, i = 0.25 D, and bw = D,
        /// d = 0.8 D in shear.
        /// </summary>
        internal static void KolonKontrol(MapFrame desfrm, FrameCheck.FrameTasarSabit fcmbs, DocBase dbase)
        {
            var frame = desfrm.Frames[0].Frame;
            var kes = frame.Section as RectangleSection;
            var daire = frame.Section as CircleSection;
            var beton = desfrm.Mat as FrameConcreteMaterial;
            var o = desfrm.output;
            if (kes == null && daire == null || beton == null) { o.Yetersiz |= MapFrame.DesignOut.FrmYetersizlik.KesitTipiYanlis; return; }
            var info = (frame as ConcreteColumn)?.ConcreRebarInfo;
            var rebar = ZENTEZO.Structures.DataBases.RebarMaterialDataBase.s420;
            double fyk = info?.Material != null ? info.Material.fy : rebar.fyk, Es = (info?.Material != null ? info.Material.E : rebar.E) * 1000;
            var malz = BaseDefinitions.MainData.mdata.OptDesign.BetonarmeMalzemeBilgi;
            double fcd = malz.Fcd(beton.fck) * 1000, fyd = fyk / malz.CELIKGUVENLIKFAKTORU * 1000, s = DesignMap.desmap.Yapi.LengthScale, c = (info?.PasPayı ?? 0) * s, B = (kes?.B ?? 2 * daire.R) * s, H = (kes?.H ?? 2 * daire.R) * s, R = H / 2;
            double Ac = kes != null ? B * H : Math.PI * R * R, AsMin = 0.01 * Ac, AsMax = 0.04 * Ac;
            var kesit = kes != null ? new List<Vec2> { new Vec2(0, 0), new Vec2(B, 0), new Vec2(B, H), new Vec2(0, H) }
                : Enumerable.Range(0, 64).Select(i => new Vec2(R + R * Math.Cos(i * Math.PI / 32), R + R * Math.Sin(i * Math.PI / 32))).ToList();
            var yer = kes != null ? new List<Vec2> { new Vec2(c, c), new Vec2(B - c, c), new Vec2(B - c, H - c), new Vec2(c, H - c) }
                : Enumerable.Range(0, 6).Select(i => new Vec2(R + (R - c) * Math.Cos(i * Math.PI / 3), R + (R - c) * Math.Sin(i * Math.PI / 3))).ToList();
            int n = yer.Count;
            // The radius of gyration, second moment and shear width and depth about each axis.
            double i2 = kes != null ? 0.3 * H : 0.25 * H, i3 = kes != null ? 0.3 * B : 0.25 * H;
            double I2 = kes != null ? B * H * H * H / 12 : Math.PI * Math.Pow(H, 4) / 64, I3 = kes != null ? H * B * B * B / 12 : I2;
            double bw3 = B, d3 = kes != null ? H - c : 0.8 * H, bw2 = H, d2 = kes != null ? B - c : 0.8 * H;
            var celik = Betonarme.CelikModel2D(fyd / Es, 0.1, fyd);
            // The moment the bars As carry with the section at Nd, compressed towards yon; -1
            // where no strain plane carries Nd.
            double Kap(double As, double Nd, Vec2 yon)
            {
                var r = Betonarme.KesitKap(kesit, yer, Enumerable.Repeat(As / n, n).ToList(), celik, 0.003, fcd, Nd, yon);
                return Math.Abs(r.Y - Nd) > 1e-6 * (Math.Abs(Nd) + fcd * Ac) ? -1 : Math.Abs(r.X);
            }
            double Gerekli(double Nd, double Md, Vec2 yon)
            {
                if (Kap(0, Nd, yon) >= Math.Abs(Md)) return 0;
                double alt = 0, ust = 10 * AsMax;
                if (Kap(ust, Nd, yon) < Math.Abs(Md)) return double.PositiveInfinity;
                for (int i = 0; i < 60; i++)
                {
                    double m = (alt + ust) / 2;
                    if (Kap(m, Nd, yon) < Math.Abs(Md)) alt = m; else ust = m;
                }
                return ust;
            }
            double Ec = beton.E * 1000, fctd = malz.Fctd(beton.fck) * 1000, AsMukv = 0, Beta2 = 1, Beta3 = 1;
            bool kararsiz = false;
            var Lk = desfrm.LCrDesign;
            // Stirrups for the shear about one axis (bw across it, d along it) at one point.
            double Etriye(double Vd, double Nd, double bw, double d, ref double VdMax)
            {
                VdMax = Math.Max(VdMax, Math.Abs(Vd));
                double Vcr = 0.65 * fctd * bw * d * (1 + (Nd > 0 ? 0.07 : -0.3) * Nd / Ac / 1000);
                return Math.Max(0.3 * fctd / fyd * bw, Math.Abs(Vd) > Vcr ? (Math.Abs(Vd) - 0.8 * Vcr) / (fyd * d) : 0);
            }
            double Vd2 = 0, Vd3 = 0, AswS2 = 0, AswS3 = 0;
            string yonetici = null;
            var tutulu = YanalTutulu(desfrm, fcmbs.Combs, out var e2, out var e3);
            foreach (var cmb in fcmbs.Combs)
            {
                var t = fcmbs.Noktalar.Select(n => n.Cmbs.First(c => c.Cmb == cmb)).ToList();
                // The storey's sums in each plane the storey does not hold from swaying (7.6.3).
                KatToplam? kat2 = tutulu[0] ? (KatToplam?)null : KatToplamlari(desfrm, cmb, e3), kat3 = tutulu[1] ? (KatToplam?)null : KatToplamlari(desfrm, cmb, e2);
                foreach (var cb in t)
                {
                    double Nd = -cb.T.N, Rm = Nd > 0 ? Math.Max(0, -cmb.Cases.Where(c => c.CaseType == LoadCaseType.Dead).Sum(c => c.Res(cb.Pnt).N) / Nd) : 0;
                    double M2 = Moment(cb.T.M2, t[0].T.M2, t[t.Count - 1].T.M2, Nd, Rm, Lk.x, H, i2, I2, Ec, kat2, ref Beta2, ref kararsiz);
                    double M3 = Moment(cb.T.M3, t[0].T.M3, t[t.Count - 1].T.M3, Nd, Rm, Lk.y, B, i3, I3, Ec, kat3, ref Beta3, ref kararsiz);
                    AswS3 = Math.Max(AswS3, Etriye(cb.T.V3, Nd, bw3, d3, ref Vd3));
                    AswS2 = Math.Max(AswS2, Etriye(cb.T.V2, Nd, bw2, d2, ref Vd2));
                    double As = kes != null ? Math.Max(Gerekli(Nd, M2, new Vec2(0, 1)), Gerekli(Nd, M3, new Vec2(1, 0))) : Gerekli(Nd, Math.Sqrt(M2 * M2 + M3 * M3), new Vec2(0, 1));
                    if (As <= AsMukv && yonetici != null) continue;
                    AsMukv = As;
                    yonetici = Localize("{0}, {1}: Nd = {2:0.#} kN, M2 = {3:0.##} kNm, M3 = {4:0.##} kNm", "{0}, {1}: Nd = {2:0.#} kN, M2 = {3:0.##} kNm, M3 = {4:0.##} kNm", cb.Cmb, cb.Pnt, Nd, M2, M3);
                }
            }
            if (Math.Max(Lk.x / i2, Lk.y / i3) > 100 || kararsiz) o.Yetersiz |= MapFrame.DesignOut.FrmYetersizlik.EksenelNarinlik;
            if (kararsiz && TasarYonet.Yonet().TasarResults?.ToTS500 is TS500StrucCheck ts) ts.Results.Errors |= ErrorTS500.Nd_Nk_TS500_7_27_045;
            double AsGerek = Math.Max(AsMukv, AsMin), VrMax3 = 0.22 * fcd * bw3 * d3, VrMax2 = 0.22 * fcd * bw2 * d2;
            var dem = new KolonDemirAtama(yer, Enumerable.Repeat(AsGerek / n, n).ToList(), Math.Min(AsMax / AsGerek, Math.Min(VrMax3 / Vd3, VrMax2 / Vd2)), AsMukv > 0 ? AsMax / AsMukv : double.PositiveInfinity)
            {
                Beta2 = (float)Beta2, Beta3 = (float)Beta3, Vd2 = (float)Vd2, Vd3 = (float)Vd3, AswS2 = (float)AswS2, AswS3 = (float)AswS3, VrMax2 = (float)VrMax2, VrMax3 = (float)VrMax3,
            };
            desfrm.outputC.demata = dem;
            o.Yetersiz |= dem.Yetersizlikler(null);
            dbase?.Add(Localize("TS 500: {0} mm, {1}, fcd = {2:0.##} MPa, fyd = {3:0.##} MPa", "TS 500: {0} mm, {1}, fcd = {2:0.##} MPa, fyd = {3:0.##} MPa", kes != null ? string.Format("{0:0} x {1:0}", B * 1000, H * 1000) : string.Format("Ø{0:0}", H * 1000), beton.Name, fcd / 1000, fyd / 1000));
            dbase?.Add(Localize("ℓk/i = {0:0.#} / {1:0.#}, β = {2:0.###} / {3:0.###}", "ℓk/i = {0:0.#} / {1:0.#}, β = {2:0.###} / {3:0.###}", Lk.x / i2, Lk.y / i3, Beta2, Beta3));
            if (yonetici != null) dbase?.Add(yonetici);
            dbase?.Add(Localize("As = {0:0.#} mm² (ρ = {1:0.###} %), en az {2:0.#} mm², en çok {3:0.#} mm²", "As = {0:0.#} mm² (ρ = {1:0.###} %), min {2:0.#} mm², max {3:0.#} mm²", AsGerek * 1e6, AsGerek / Ac * 100, AsMin * 1e6, AsMax * 1e6));
            dbase?.Add(Localize("V3 = {0:0.##} / {1:0.#} kN, Asw/s = {2:0.#} mm²/m; V2 = {3:0.##} / {4:0.#} kN, Asw/s = {5:0.#} mm²/m", "V3 = {0:0.##} / {1:0.#} kN, Asw/s = {2:0.#} mm²/m; V2 = {3:0.##} / {4:0.#} kN, Asw/s = {5:0.#} mm²/m", Vd3, VrMax3, AswS3 * 1e6, Vd2, VrMax2, AswS2 * 1e6));
        }

        /// <summary>
        /// The sums of a storey (TS 500 7.6.2) under one combination along a plan direction, in kN
        /// and m: ΣNd of its columns, its drift Δ (their mean first-order relative displacement),
        /// its shear Vf, its height h and ΣNk of its columns bending that way.
        /// </summary>
        internal struct KatToplam
        {
            internal double Nd, Delta, Vf, h, Nk;

            /// <summary>The stability index ϕ = ΣNd Δ / (Vf h); 0 where the storey neither drifts nor takes shear that way.</summary>
            internal double Phi => Math.Abs(Delta) < 1e-12 ? 0 : Math.Abs(Vf) < 1e-9 ? double.PositiveInfinity : Math.Max(0, Nd) * Math.Abs(Delta) / (Math.Abs(Vf) * h);
        }

        /// <summary>
        /// TS 500 7.6.2: whether the column's storey keeps it from swaying in the plane of its M2
        /// (along its local axis 3, e3) and of its M3 (along its axis 2, e2): ϕ ≤ 0.05 under every
        /// combination. Without analysis results it counts as held.
        /// </summary>
        internal static bool[] YanalTutulu(MapFrame desfrm, List<CombEk> combs, out Vector3d e2, out Vector3d e3)
        {
            var frame = desfrm.Frames[0].Frame;
            double olcek = DesignMap.desmap.Yapi.LengthScale;
            var fe = DesignMap.desmap.Yapi.LastFEyapı?.FindFrame(frame.Start * olcek, frame.End * olcek);
            e2 = e3 = default(Vector3d);
            if (fe == null) return new[] { true, true };
            var eksen = fe.GlobalToLocal;
            e2 = new Vector3d(eksen[1, 0], eksen[1, 1], eksen[1, 2]);
            e3 = new Vector3d(eksen[2, 0], eksen[2, 1], eksen[2, 2]);
            return new[] { e3, e2 }.Select(u => combs.All(c => KatToplamlari(desfrm, c, u).Phi <= 0.05)).ToArray();
        }

        /// <summary>
        /// The storey of a concrete column: the design's concrete columns spanning the same levels.
        /// </summary>
        internal static List<MapFrame> KatKolonlari(MapFrame desfrm)
        {
            (double alt, double ust) Seviye(MapFrame m) { var z = m.Frames.SelectMany(a => new[] { a.Frame.Start.Z, a.Frame.End.Z }).ToArray(); return (z.Min(), z.Max()); }
            var s = Seviye(desfrm);
            double tol = 1e-3 * Math.Max(1e-9, s.ust - s.alt);
            return DesignMap.desmap.Frames.Where(m => m.Frames[0].Frame is ConcreteColumn && m.Mat is FrameConcreteMaterial)
                .Where(m => { var k = Seviye(m); return Math.Abs(k.alt - s.alt) < tol && Math.Abs(k.ust - s.ust) < tol; }).ToList();
        }

        /// <summary>
        /// KatToplam of desfrm's storey under cmb along the plan direction u: each column's axial
        /// force and shear at its foot and the drift of its top over its foot, its cases
        /// summed with their factors (the analysis in N and m); Nk = π² EI / lk² with EI = 0.4 Ec
        /// Ic / (1 + Rm) (7.6), Ic and lk those of the column's local axes as they lie along u
        /// (axis 3 for M2, axis 2 for M3).
        /// </summary>
        internal static KatToplam KatToplamlari(MapFrame desfrm, CombEk cmb, Vector3d u)
        {
            var fe = DesignMap.desmap.Yapi.LastFEyapı;
            var kolonlar = KatKolonlari(desfrm);
            // Each storey's sums are worked out once per analysis, buckling lengths, combination and direction.
            if (onbellek.fe != fe) onbellek = (fe, new Dictionary<string, KatToplam>());
            string anahtar = string.Join(",", kolonlar.Select(k => k.GetHashCode() + ":" + k.LCrDesign.x + ":" + k.LCrDesign.y)) + "|" + cmb + "|" + Math.Round(u.X, 6) + "," + Math.Round(u.Y, 6);
            if (onbellek.sonuc.TryGetValue(anahtar, out var kat)) return kat;
            foreach (var m in kolonlar)
            {
                double olcek = DesignMap.desmap.Yapi.LengthScale;
                var frm = fe?.FindFrame(m.Frames[0].Frame.Start * olcek, m.Frames[0].Frame.End * olcek);
                var ust = m.Frames[m.Frames.Count - 1].Frame;
                var feUst = fe?.FindFrame(ust.Start * olcek, ust.End * olcek);
                if (frm == null || feUst == null) continue;
                bool asagi = frm.Node1.Position.Z <= frm.Node2.Position.Z;
                var alt = asagi ? frm.Node1 : frm.Node2;
                var tepe = feUst.Node1.Position.Z > feUst.Node2.Position.Z ? feUst.Node1 : feUst.Node2;
                var eksen = frm.GlobalToLocal;
                double u2 = eksen[1, 0] * u.X + eksen[1, 1] * u.Y + eksen[1, 2] * u.Z, u3 = eksen[2, 0] * u.X + eksen[2, 1] * u.Y + eksen[2, 2] * u.Z;
                double N = 0, NG = 0, V = 0, D = 0;
                foreach (var c in cmb.Cases)
                {
                    // N, V2, V3 at the foot; the shear along u from the local axes.
                    var kuv = frm.GetResult(c.LCase).CalculateForceAtRelativeDistance(asagi ? 0 : 1);
                    double n = c.Carpan * kuv[0] / 1000;
                    N += n;
                    if (c.CaseType == LoadCaseType.Dead) NG += n;
                    V += c.Carpan * (kuv[1] * u2 + kuv[2] * u3) / 1000;
                    var d1 = alt.GetDisplacement(c.LCase);
                    var d2 = tepe.GetDisplacement(c.LCase);
                    D += c.Carpan * ((d2[0] - d1[0]) * u.X + (d2[1] - d1[1]) * u.Y + (d2[2] - d1[2]) * u.Z);
                }
                double Nd = -N, Rm = Nd > 0 ? Math.Max(0, -NG / Nd) : 0;
                kat.Nd += Nd;
                kat.Vf += V;
                kat.Delta += D / kolonlar.Count;
                kat.h = Math.Abs(tepe.Position.Z - alt.Position.Z);
                double w3 = u3 * u3, w2 = 1 - w3;
                var kes = m.Frames[0].Frame.Section as RectangleSection;
                var daire = m.Frames[0].Frame.Section as CircleSection;
                double I2 = kes != null ? kes.B * Math.Pow(kes.H, 3) / 12 : Math.PI * Math.Pow(2 * daire.R, 4) / 64, I3 = kes != null ? kes.H * Math.Pow(kes.B, 3) / 12 : I2;
                double Ic = (w3 * I2 + w2 * I3) * Math.Pow(olcek, 4), lk = w3 * m.LCrDesign.x + w2 * m.LCrDesign.y;
                kat.Nk += Math.PI * Math.PI * 0.4 * ((FrameConcreteMaterial)m.Mat).E * 1000 * Ic / (1 + Rm) / (lk * lk);
            }
            return onbellek.sonuc[anahtar] = kat;
        }

        static (FeStructure fe, Dictionary<string, KatToplam> sonuc) onbellek;

        /// <summary>
        /// TS 500 7.6: the design moment of a column at a point (Mp there, Ma and Mb at its ends)
        /// about one axis, h the depth that way, i and Ic the section's radius of gyration and
        /// second moment, lk its buckling length, in kN and m: the larger end moment M2 at least
        /// Nd (15 mm + 0.03 h); where lk / i exceeds 34 - 12 M1/M2 (M1/M2 positive in single
        /// curvature, 1 where the least eccentricity governs), M2 times β = Cm / (1 - 1.3 Nd / Nk)
        /// ≥ 1, Cm = 0.6 + 0.4 M1/M2 ≥ 0.4, Nk = π² EI / lk², EI = 0.4 Ec Ic / (1 + Rm), Rm the
        /// share of Nd from permanent loads. Where the storey does not hold the column from
        /// swaying that way (kat, its sums), the limit is lk / i ≤ 22 and β = βs = 1 / (1 - 1.3
        /// ΣNd / ΣNk) of the storey (7.6.3). β keeps the largest magnifier; kararsiz is set where
        /// 1.3 Nd (1.3 ΣNd) reaches Nk (ΣNk).
        /// </summary>
        static double Moment(double Mp, double Ma, double Mb, double Nd, double Rm, double lk, double h, double i, double Ic, double Ec, KatToplam? kat, ref double beta, ref bool kararsiz)
        {
            double M1 = Math.Abs(Ma) < Math.Abs(Mb) ? Ma : Mb, M2 = Math.Abs(Ma) < Math.Abs(Mb) ? Mb : Ma;
            double emin = Math.Max(0, Nd) * (0.015 + 0.03 * h), r = Math.Abs(M2) <= emin ? 1 : M1 / M2, M = Math.Max(Math.Abs(M2), emin);
            if (Nd <= 0 || lk / i <= (kat != null ? 22 : 34 - 12 * r)) return Math.Max(Math.Abs(Mp), M);
            double Nk = kat?.Nk ?? Math.PI * Math.PI * 0.4 * Ec * Ic / (1 + Rm) / (lk * lk);
            if (1.3 * (kat?.Nd ?? Nd) >= Nk) { kararsiz = true; return double.PositiveInfinity; }
            double B = kat != null ? 1 / (1 - 1.3 * kat.Value.Nd / Nk) : Math.Max(1, Math.Max(0.4, 0.6 + 0.4 * r) / (1 - 1.3 * Nd / Nk));
            beta = Math.Max(beta, B);
            return Math.Max(Math.Abs(Mp), B * M);
        }
        /// <summary>
        /// TS 500 check of a rectangular concrete beam: the bars and stirrups it needs at each
        /// design point (KirisDemirAtama) against the most 7.3 and 8.1.5 allow.
        /// </summary>
        internal static void KirisKontrol(MapFrame desfrm, DocBase dbase)
        {
            var o = desfrm.output;
            if (!(desfrm.Frames[0].Frame.Section is RectangleSection) || !(desfrm.Mat is FrameConcreteMaterial)) { o.Yetersiz |= MapFrame.DesignOut.FrmYetersizlik.KesitTipiYanlis; return; }
            var dem = new KirisDemirAtama(null, null, 0, null, null, desfrm, false, false, 0, null);
            desfrm.outputC.demata = dem;
            o.Yetersiz |= dem.Yetersizlikler(null);
            dbase?.Add(Localize("TS 500: h = {0:0} mm, d = {1:0} mm, ρb = {2:0.#####}, ρmin = {3:0.#####}, en çok As = {4:0.#} mm²", "TS 500: h = {0:0} mm, d = {1:0} mm, ρb = {2:0.#####}, ρmin = {3:0.#####}, max As = {4:0.#} mm²", dem.KirBrutYuks * 1000, dem.KirFaydYuks * 1000, dem.RhoDenge, dem.MinPursTS500, dem.AlanMaxCekme * 1e6));
            var combs = o.LastCombs.Combs;
            foreach (var n in dem.NokTasar)
                dbase?.Add(Localize("{0:0.###} m: alt {1:0.##} kNm ({2}) As = {3:0.#} mm², üst {4:0.##} kNm ({5}) As = {6:0.#} mm², Vd = {7:0.##} kN, Asw/s = {8:0.#} mm²/m", "{0:0.###} m: bottom {1:0.##} kNm ({2}) As = {3:0.#} mm², top {4:0.##} kNm ({5}) As = {6:0.#} mm², Vd = {7:0.##} kN, Asw/s = {8:0.#} mm²/m",
                    n.DemNok, n.MAlt, combs[n.BATasarCmbAlt], n.AlanAlt * 1e6, n.MUst, combs[n.BATasarCmbUst], n.AlanUst * 1e6, n.Vd, n.AswS * 1e6));
            dbase?.Add(Localize("Vmax = 0.22 fcd bw d = {0:0.#} kN", "Vmax = 0.22 fcd bw d = {0:0.#} kN", dem.VrMax));
            dbase?.Add(Localize("Donatı: alt {0}, üst {1}{2}{3}", "Bars: bottom {0}, top {1}{2}{3}", dem.DemirDuzD[0], dem.DemirDuzT[0],
                string.Concat(dem.DemirUstIlave.Select(k => string.Format(" + {0} ({1:0.###} - {2:0.###} m)", k, k.BasBitFiz.X, k.BasBitFiz.Y))), string.Concat(dem.DemirGovde.Select(k => ", " + k.MenuName))));
            var etr = dem.Acikliklar[0].EtriyeBil;
            if (etr != null) dbase?.Add(Localize("Etriye {0}: uçlarda {1:0.###} m boyunca", "Stirrups {0}: over {1:0.###} m at the ends", etr, Math.Min(etr.SarBolUz, dem.Acikliklar[0].LTemiz / 2)));
        }

        public SolveRes Results;
        public class SolveRes : Savable
        {
            /// <summary>
            /// Holds any mix of ErrorTS500 bits; None (0) means no flag is set.
            /// </summary>
            public ErrorTS500 Errors;
        }
        /// <summary>
        /// The values are single bits, so several errors can be combined with | and tested with
        /// &amp;. Give each new member a distinct power of two and keep None at zero.
        /// </summary>
        [Flags]
        public enum ErrorTS500
        {
            None=0,
            /// <summary>
            /// Some column's 1.3 Nd reaches its buckling load Nk (TS 500 7.6): it is unstable.
            /// </summary>
            Nd_Nk_TS500_7_27_045 = 1 << 0
        }
    }
}
