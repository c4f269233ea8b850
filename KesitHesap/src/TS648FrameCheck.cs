using System;
using System.Collections.Generic;
using System.Linq;
using nDocument;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace KesitHesap
{
    /// <summary>
    /// TS648 member checks: allowable stresses under the service combinations, in kN and m (E =
    /// 2.1e6 kg/cm², the code's constants in kg/cm² written as multiples of E).
    /// </summary>
    internal static class TS648FrameCheck
    {
        internal const double E = 210000000;

        /// <summary>
        /// A face of a beam held laterally by another member.
        /// </summary>
        internal class KirisTutYuzey
        {
        }

        /// <summary>
        /// Axial, bending, shear and combined stresses of one member. σem = 0.6 σa, τem = σem /
        /// √3, raised by 15 % under combinations with wind or earthquake (HZ).
        /// </summary>
        internal static void FrameCheck(DesignMap.MapFrame desfrm, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            var k = kesoz;
            double sa = k.fy, Lb = desfrm.LCrDesign.y;
            var Lc = desfrm.LCrDesign;
            double lx = Lc.x / Math.Sqrt(k.Iy / k.A), ly = Lc.y / Math.Sqrt(k.Iz / k.A), lam = Math.Max(lx, ly);
            double sbem = SigBem(lam, sa);
            var bd = desfrm.output.Sonuclar.newBasincDay();
            var eg = desfrm.output.Sonuclar.newTS648Egilme();
            var ks = desfrm.output.Sonuclar.newKesme();
            bd.GuvKats = eg.GuvenKatsGerilme = ks.GKTho = ks.GKBirl = float.PositiveInfinity;
            double Aw = k.tw > 0 ? k.h * k.tw : k.Avz;
            foreach (var cmb in fcmbs.Combs)
            {
                var t = fcmbs.Noktalar.Select(n => n.Cmbs.First(c => c.Cmb == cmb).T).ToList();
                if (t.Count == 0) continue;
                double art = cmb.Cases.Any(c => c.LCase.CaseType == LoadCaseType.Wind || c.LCase.CaseType == LoadCaseType.Quake || c.LCase.CaseType == LoadCaseType.ELF) ? 1.15 : 1;
                double sem = 0.6 * sa * art, sBx = Math.Min(sem, SigBx(k, Lb, Cb(t), sa) * art), sBy = sem, oranMax = 0;
                foreach (var x in t)
                {
                    double seb = -x.N / k.A, sbx = Math.Abs(x.M2) / k.Wely, sby = Math.Abs(x.M3) / k.Welz, oran;
                    if (seb > 0)
                    {
                        double sb = sbem * art, r = seb / sb;
                        // 3.4.1: the amplified moments and the section's stresses at its ends.
                        oran = r <= 0.15 ? r + sbx / sBx + sby / sBy
                            : Math.Max(r + Cm(t, y => y.M2) * sbx / ((1 - seb / (SigE(lx) * art)) * sBx) + Cm(t, y => y.M3) * sby / ((1 - seb / (SigE(ly) * art)) * sBy),
                                seb / sem + sbx / sBx + sby / sBy);
                        bd.NBas = Math.Max(bd.NBas, -x.N);
                        bd.GuvKats = (float)Math.Min(bd.GuvKats, sb / seb);
                    }
                    else
                    {
                        oran = -seb / sem + sbx / sBx + sby / sBy;
                        bd.NCek = Math.Max(bd.NCek, x.N);
                        if (seb < 0) bd.GuvKats = (float)Math.Min(bd.GuvKats, sem / -seb);
                    }
                    if (sbx / sBx > eg.M_EdSig_B) { eg.M_EdSig_B = (float)(sbx / sBx); eg.SigD = (float)sbx; }
                    if (oran > 0) eg.GuvenKatsGerilme = (float)Math.Min(eg.GuvenKatsGerilme, 1 / oran);
                    double tho = Math.Abs(x.V3) / Aw;
                    ks.ThoV3 = (float)Math.Max(ks.ThoV3, tho);
                    if (tho > 0) ks.GKTho = (float)Math.Min(ks.GKTho, sem / Math.Sqrt(3) / tho);
                    oranMax = Math.Max(oranMax, oran);
                }
                dbase?.Add(DesignMap.Localize("{0}: σB = {1:0} kN/m², birleşik oran {2:0.###}", "{0}: σB = {1:0} kN/m², combined ratio {2:0.###}", cmb, sBx, oranMax));
            }
            bd.SigBas = (float)(bd.NBas / k.A);
            bd.SigCek = (float)(bd.NCek / k.A);
            if (lam > (bd.NBas > 0 ? 250 : 300)) desfrm.output.Yetersiz |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.EksenelNarinlik;
            dbase?.Add(DesignMap.Localize("TS 648: λ = {0:0.#}, σbem = {1:0} kN/m²", "TS 648: λ = {0:0.#}, σbem = {1:0} kN/m²", lam, sbem));
        }

        /// <summary>
        /// Allowable buckling stress (3.2.1): λ ≤ Cc = √(2 π² E / σa) gives (1 - λ² / (2 Cc²)) σa
        /// / n, n = 5/3 + 3λ / (8 Cc) - λ³ / (8 Cc³); beyond it π² E / (2.5 λ²).
        /// </summary>
        internal static double SigBem(double lam, double sa)
        {
            double Cc = Math.Sqrt(2 * Math.PI * Math.PI * E / sa);
            if (lam > Cc) return SigE(lam);
            double n = 5.0 / 3 + 3 * lam / (8 * Cc) - Math.Pow(lam / Cc, 3) / 8;
            return (1 - lam * lam / (2 * Cc * Cc)) * sa / n;
        }

        /// <summary>
        /// σe' = π² E / (2.5 λ²), the Euler stress over the safety 2.5.
        /// </summary>
        static double SigE(double lam) => Math.PI * Math.PI * E / (2.5 * lam * lam);

        /// <summary>
        /// Allowable bending stress about the major axis with lateral buckling (3.3.2), the larger
        /// of 840000 Cb / (s d / Fb) and the value from the slenderness of the compression flange
        /// with a sixth of the web; a section without plate dimensions takes 0.6 σa.
        /// </summary>
        internal static double SigBx(FrameCheck.CalcForSection k, double s, double Cb, double sa)
        {
            if (k.tf <= 0 || k.tw <= 0 || s <= 0) return 0.6 * sa;
            double sB1 = 0.4 * E * Cb * k.b * k.tf / (s * k.h);
            double iT = Math.Sqrt(k.tf * Math.Pow(k.b, 3) / 12 / (k.b * k.tf + (k.h - 2 * k.tf) * k.tw / 6)), lT = s / iT;
            double sB2 = lT <= Math.Sqrt(3.41 * E * Cb / sa) ? 0.6 * sa : lT <= Math.Sqrt(17.05 * E * Cb / sa) ? (2.0 / 3 - sa * lT * lT / (51.43 * E * Cb)) * sa : 5.714 * E * Cb / (lT * lT);
            return Math.Max(sB1, sB2);
        }

        /// <summary>
        /// Cb = 1.75 + 1.05 (M1/M2) + 0.3 (M1/M2)² ≤ 2.3 from the end moments, 1 when a moment
        /// within the span is larger than both.
        /// </summary>
        static double Cb(List<Tesir> t)
        {
            double m1 = t[0].M2, m2 = t[t.Count - 1].M2, buyuk = Math.Max(Math.Abs(m1), Math.Abs(m2));
            if (t.Any(x => Math.Abs(x.M2) > buyuk * 1.0001) || buyuk == 0) return 1;
            double r = (Math.Abs(m1) < Math.Abs(m2) ? m1 / m2 : m2 / m1);
            // The code's M1/M2 is negative in single curvature, where the end moments of the
            // section forces have the same sign.
            return Math.Min(2.3, 1.75 + 1.05 * -r + 0.3 * r * r);
        }

        /// <summary>
        /// Cm = 0.6 - 0.4 M1/M2 ≥ 0.4 from the end moments (3.4.1), M1/M2 negative in single
        /// curvature.
        /// </summary>
        static double Cm(List<Tesir> t, Func<Tesir, float> m)
        {
            double m0 = m(t[0]), m1 = m(t[t.Count - 1]), buyuk = Math.Abs(m0) >= Math.Abs(m1) ? m0 : m1, kucuk = buyuk == m0 ? m1 : m0;
            return buyuk == 0 ? 1 : Math.Max(0.4, 0.6 + 0.4 * kucuk / buyuk);
        }
    }

    /// <summary>
    /// The beams that carry a composite floor.
    /// </summary>
    internal class DosemeKirisleri
    {
    }
}
