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
        /// (7.4.2). fcd = fck / 1.5 and fyd = fyk / 1.15, the bars S420 unless the column's rebar
        /// info names their steel.
        /// </summary>
        internal static void KolonKontrol(MapFrame desfrm, FrameCheck.FrameTasarSabit fcmbs, DocBase dbase)
        {
            var frame = desfrm.Frames[0].Frame;
            var kes = frame.Section as RectangleSection;
            var beton = desfrm.Mat as FrameConcreteMaterial;
            var o = desfrm.output;
            if (kes == null || beton == null) { o.Yetersiz |= MapFrame.DesignOut.FrmYetersizlik.KesitTipiYanlis; return; }
            var info = (frame as ConcreteColumn)?.ConcreRebarInfo;
            var rebar = ZENTEZO.Structures.DataBases.RebarMaterialDataBase.s420;
            double fyk = info?.Material != null ? info.Material.fy : rebar.fyk, Es = (info?.Material != null ? info.Material.E : rebar.E) * 1000;
            double fcd = beton.fck / 1.5 * 1000, fyd = fyk / 1.15 * 1000, c = info?.PasPayı ?? 0, B = kes.B, H = kes.H;
            double Ac = B * H, AsMin = 0.01 * Ac, AsMax = 0.04 * Ac;
            var kesit = new List<Vec2> { new Vec2(0, 0), new Vec2(B, 0), new Vec2(B, H), new Vec2(0, H) };
            var yer = new List<Vec2> { new Vec2(c, c), new Vec2(B - c, c), new Vec2(B - c, H - c), new Vec2(c, H - c) };
            var celik = Betonarme.CelikModel2D(fyd / Es, 0.1, fyd);
            // The moment the bars As carry with the section at Nd, compressed towards yon; -1
            // where no strain plane carries Nd.
            double Kap(double As, double Nd, Vec2 yon)
            {
                var r = Betonarme.KesitKap(kesit, yer, Enumerable.Repeat(As / 4, 4).ToList(), celik, 0.003, fcd, Nd, yon);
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
            double AsMukv = 0;
            string yonetici = null;
            foreach (var cb in fcmbs.Hepsi)
            {
                double Nd = -cb.T.N, As = Math.Max(Gerekli(Nd, cb.T.M2, new Vec2(0, 1)), Gerekli(Nd, cb.T.M3, new Vec2(1, 0)));
                if (As <= AsMukv && yonetici != null) continue;
                AsMukv = As;
                yonetici = Localize("{0}, {1}: Nd = {2:0.#} kN, M2 = {3:0.##} kNm, M3 = {4:0.##} kNm", "{0}, {1}: Nd = {2:0.#} kN, M2 = {3:0.##} kNm, M3 = {4:0.##} kNm", cb.Cmb, cb.Pnt, Nd, cb.T.M2, cb.T.M3);
            }
            double AsGerek = Math.Max(AsMukv, AsMin);
            var dem = new KolonDemirAtama(yer, Enumerable.Repeat(AsGerek / 4, 4).ToList(), AsMax / AsGerek, AsMukv > 0 ? AsMax / AsMukv : double.PositiveInfinity);
            desfrm.outputC.demata = dem;
            o.Yetersiz |= dem.Yetersizlikler(null);
            dbase?.Add(Localize("TS 500: {0:0} x {1:0} mm, {2}, fcd = {3:0.##} MPa, fyd = {4:0.##} MPa", "TS 500: {0:0} x {1:0} mm, {2}, fcd = {3:0.##} MPa, fyd = {4:0.##} MPa", B * 1000, H * 1000, beton.Name, fcd / 1000, fyd / 1000));
            if (yonetici != null) dbase?.Add(yonetici);
            dbase?.Add(Localize("As = {0:0.#} mm² (ρ = {1:0.###} %), en az {2:0.#} mm², en çok {3:0.#} mm²", "As = {0:0.#} mm² (ρ = {1:0.###} %), min {2:0.#} mm², max {3:0.#} mm²", AsGerek * 1e6, AsGerek / Ac * 100, AsMin * 1e6, AsMax * 1e6));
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
            /// TS-500/7.27.045 md kenarları arasındaki en fazla mesafe 8md’yi veya misli plastik dönme mafsalı için aşılayacak yükler altında tepki istemde %10’u değilse nkdiğer hallerde de istemin %20’sini aşıyorsa kolon karmaşık yapı.
            /// </summary>
            Nd_Nk_TS500_7_27_045 = 1 << 0
        }
    }
}
