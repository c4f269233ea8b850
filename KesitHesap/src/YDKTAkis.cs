using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Genel;
using nDocument;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap
{
    /// <summary>
    /// Static entry points for the steel member strength checks. The private check methods share
    /// one parameter list, so a change to that list has to be repeated in each of them.
    /// The checks are those of the load and resistance factor design (YDKT) of the Turkish steel
    /// code (ÇYTHYE 2016, the same rules as AISC 360-10): forces in kN and kNm, lengths in m.
    /// </summary>
    public static partial class YDKTAkis
    {
        /// <summary>
        /// E and G of the code (2.3): 200000 and 77200 MPa, here in kN/m².
        /// </summary>
        internal const double E = 200000000, G = 77200000;
        /// <summary>
        /// Resistance factors: compression (8.2), tension yielding (7.2), bending (9.1), torsion
        /// (10.4 / H3).
        /// </summary>
        internal const double FiC = 0.9, FiT = 0.9, FiB = 0.9, FiTor = 0.9;

        /// <summary>
        /// Every member here carries NoInlining, which keeps each call as its own stack frame, so
        /// stack traces name the method that actually ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en) => DesignMap.Localize(tr, en);

        /// <summary>
        /// Extra arguments arrive as object, so a value type passed here is boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v) => DesignMap.Localize(tr, en, v);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v, object v0) => DesignMap.Localize(tr, en, v, v0);

        /// <summary>
        /// The checks of one member: general values, tension, compression, bending, shear,
        /// torsion and their interaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FrameCheck(DesignMap.MapFrame desfrm, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            var Frames = desfrm.Frames.Select(a => a.Frame).ToList();
            GenelGiris(desfrm, Frames, fcmbs, kesoz, dbase);
            CekmeDayanim(desfrm, Frames, fcmbs, kesoz, dbase);
            BasincDayanim(desfrm, Frames, fcmbs, kesoz, dbase);
            EgilmeDayanim(desfrm, Frames, fcmbs, kesoz, dbase);
            KesmeDayanim(desfrm, Frames, fcmbs, kesoz, dbase);
            BurulmaDayanim(desfrm, Frames, fcmbs, kesoz, dbase);
            BirlesikDayanim(desfrm, Frames, fcmbs, kesoz, dbase);
        }

        /// <summary>
        /// Axial force and bending interaction (11.1, H1-1): Pr/Pc ≥ 0.2 gives Pr/Pc + 8/9 (Mrx/Mcx
        /// + Mry/Mcy) ≤ 1, else Pr/(2 Pc) + (Mrx/Mcx + Mry/Mcy) ≤ 1, Pc of compression or tension
        /// as the force is, Mcx with the Cb of each combination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BirlesikDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            var sonuc = desfrm.output.Sonuclar.newEgilBurkBasit();
            sonuc.GuvKats = float.PositiveInfinity;
            double Pcb = FiC * Pn(kesoz, desfrm.LCrDesign, out _), Pct = FiT * kesoz.fy * kesoz.A, Mcy = FiB * Mny(kesoz);
            sonuc.Mc = new Vec2f((float)(FiB * Mnx(kesoz, desfrm.LCrDesign.y, 1)), (float)Mcy);
            foreach (var cmb in fcmbs.Combs)
            {
                var t = CombTesir(fcmbs, cmb);
                if (t.Count == 0) continue;
                double Mcx = FiB * Mnx(kesoz, desfrm.LCrDesign.y, Cb(t, x => x.M2)), oran = 0;
                foreach (var x in t)
                {
                    double Pr = Math.Abs(x.N), Pc = x.N < 0 ? Pcb : Pct, m = Math.Abs(x.M2) / Mcx + Math.Abs(x.M3) / Mcy;
                    oran = Math.Max(oran, Pr / Pc >= 0.2 ? Pr / Pc + 8.0 / 9 * m : Pr / (2 * Pc) + m);
                }
                if (oran > 0 && 1 / oran < sonuc.GuvKats) sonuc.GuvKats = (float)(1 / oran);
                dbase?.Add(DesignMap.Localize("{0}: Cb = {1:0.###}, Mcx = {2:0.#} kNm, H1-1 oranı {3:0.###}", "{0}: Cb = {1:0.###}, Mcx = {2:0.#} kNm, H1-1 ratio {3:0.###}", cmb, Cb(t, x => x.M2), Mcx, oran));
            }
        }

        /// <summary>
        /// Writes the interaction equations of 11.1 into the report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EquationCombinedForces(DocBase dbase)
        {
            dbase.Add("Pr/Pc ≥ 0.2: Pr/Pc + 8/9 (Mrx/Mcx + Mry/Mcy) ≤ 1.0");
            dbase.Add("Pr/Pc < 0.2: Pr/(2 Pc) + (Mrx/Mcx + Mry/Mcy) ≤ 1.0");
        }

        /// <summary>
        /// Shear (10.2, G2 and G7): Vn = 0.6 Fy Aw Cv along the web, Aw = d tw, φv = 1.0 and Cv =
        /// 1 for a rolled I web with h/tw ≤ 2.24 √(E/Fy), else φv = 0.9 and Cv of kv = 5; across
        /// it the flanges, Aw = 2 bf tf, kv = 1.2. Sections without plate dimensions take their
        /// shear areas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void KesmeDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            var k = kesoz;
            double Aw3, Aw2, Cv3 = 1, Cv2 = 1, fi3 = 0.9;
            if (k.tw > 0 && k.tf > 0)
            {
                double htw = (k.h - 2 * k.tf - 2 * k.r) / k.tw;
                Aw3 = k.h * k.tw;
                Aw2 = 2 * k.b * k.tf;
                if (htw <= 2.24 * Math.Sqrt(E / k.fy)) fi3 = 1.0;
                else Cv3 = Cv(htw, 5, k.fy);
                Cv2 = Cv(k.b / 2 / k.tf, 1.2, k.fy);
            }
            else
            {
                Aw3 = k.Avz;
                Aw2 = k.Avy;
            }
            double Vc3 = fi3 * 0.6 * k.fy * Aw3 * Cv3, Vc2 = 0.9 * 0.6 * k.fy * Aw2 * Cv2;
            double V3 = fcmbs.Hepsi.Select(c => Math.Abs(c.T.V3)).DefaultIfEmpty(0).Max(), V2 = fcmbs.Hepsi.Select(c => Math.Abs(c.T.V2)).DefaultIfEmpty(0).Max();
            var ks = desfrm.output.Sonuclar.newKesme();
            ks.ThoV3 = (float)(V3 / Aw3);
            ks.ThoV2 = (float)(V2 / Aw2);
            ks.GKTho = (float)Math.Min(V3 > 0 ? Vc3 / V3 : double.PositiveInfinity, V2 > 0 ? Vc2 / V2 : double.PositiveInfinity);
            ks.GKBirl = float.PositiveInfinity;
            ks.KesmeBurkYetersiz = Cv3 < 1 || Cv2 < 1;
            dbase?.Add(DesignMap.Localize("V3 = {0:0.#} / φVn = {1:0.#} kN, V2 = {2:0.#} / φVn = {3:0.#} kN", "V3 = {0:0.#} / φVn = {1:0.#} kN, V2 = {2:0.#} / φVn = {3:0.#} kN", V3, Vc3, V2, Vc2));
        }

        /// <summary>
        /// The web shear strength coefficient Cv (G2-3 to G2-5).
        /// </summary>
        static double Cv(double htw, double kv, double Fy)
        {
            double s = Math.Sqrt(kv * E / Fy);
            return htw <= 1.10 * s ? 1 : htw <= 1.37 * s ? 1.10 * s / htw : 1.51 * kv * E / (htw * htw * Fy);
        }

        /// <summary>
        /// Results leave only through out parameters; C# requires Vn2 and Vn3 to be assigned on
        /// every return path, including early exits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OrtakCiktiKesDayan(
            ZENTEZO.Structures.DesingCodes.AiscBases.SteelFrameShearAiscBase Show,
            Frame ShowF, out float Vn2, out float Vn3)
        {
            Vn2 = Show?.Vn2 ?? 0;
            Vn3 = Show?.Vn3 ?? 0;
        }

        /// <summary>
        /// The bending strengths of an AISC bending result and the kind of each, for the report.
        /// All four outputs are out parameters and each must be assigned before any return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OrtakCiktiEgiDayan(
            Designer.SteelSectionResults.BendingAisc Show,
            Frame ShowF, out string M2Type, out string M3Type, out float Mn2, out float Mn3)
        {
            M2Type = Show.M2Type.ToString();
            M3Type = Show.M3Type.ToString();
            Mn2 = Show.Mn2;
            Mn3 = Show.Mn3;
        }

        /// <summary>
        /// The gross area, the critical stress Fcr = Pn / Ag and the strength Pn of an AISC
        /// compression result (8.2), for the report. Ag, Fcr and Pn are float out parameters and
        /// must be assigned on every return path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OrtakCiktiKarakteristikEksBas8_2(
            Designer.SteelSectionResults.Compression Show,
            Frame ShowF, out float Ag, out float Fcr, out float Pn)
        {
            Ag = (float)(ShowF.Section.Area * Math.Pow(DesignMap.desmap.Yapi.LengthScale, 2));
            Pn = Show.Pn;
            Fcr = Ag > 0 ? Pn / Ag : 0;
        }

        /// <summary>
        /// Torsion (H3.3): the St. Venant shear stress T t / J of the thickest plate and the shear
        /// stresses of the forces, against φT 0.6 Fy; torsion is neglected where its stress is no
        /// more than a fifth of the strength. Only members under torsion get the check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BurulmaDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            double T = fcmbs.Hepsi.Select(c => Math.Abs(c.T.T)).DefaultIfEmpty(0).Max();
            if (T == 0 || kesoz.It <= 0) return;
            var ks = desfrm.output.Sonuclar.Kesme();
            double Fn = FiTor * 0.6 * kesoz.fy, tho = T * Math.Max(kesoz.tf, kesoz.tw) / kesoz.It;
            var bk = desfrm.output.Sonuclar.newBurulKes(tho, ks?.ThoV2 ?? 0, ks?.ThoV3 ?? 0, Fn, tho <= 0.2 * Fn, (float)(Fn / tho));
            dbase?.Add(Localize("τT = {0:0.#} kN/m², φT Fn = {1:0.#} kN/m²", "τT = {0:0.#} kN/m², φT Fn = {1:0.#} kN/m²", tho, Fn) + (bk.BurluGerIhmalAny ? Localize(" (ihmal edilir)", " (neglected)") : ""));
        }

        /// <summary>
        /// Bending (9.2, F2 and F3 about the major axis, F6 about the minor): the design moment
        /// strengths with Cb = 1 are written; the interaction check takes them with each
        /// combination's Cb.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EgilmeDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            double Mx = fcmbs.Hepsi.Select(c => Math.Abs(c.T.M2)).DefaultIfEmpty(0).Max(), My = fcmbs.Hepsi.Select(c => Math.Abs(c.T.M3)).DefaultIfEmpty(0).Max();
            dbase?.Add(DesignMap.Localize("Lb = {0:0.###} m, Mrx = {1:0.#} / φMnx = {2:0.#} kNm, Mry = {3:0.#} / φMny = {4:0.#} kNm", "Lb = {0:0.###} m, Mrx = {1:0.#} / φMnx = {2:0.#} kNm, Mry = {3:0.#} / φMny = {4:0.#} kNm",
                desfrm.LCrDesign.y, Mx, FiB * Mnx(kesoz, desfrm.LCrDesign.y, 1), My, FiB * Mny(kesoz)));
        }

        /// <summary>
        /// Nominal moment strength about the major axis of a doubly symmetric I section: yielding
        /// Mp = Fy Zx, flange local buckling (F3) and lateral torsional buckling (F2) over Lb with
        /// Cb; a section without plate dimensions takes Mp.
        /// </summary>
        internal static double Mnx(FrameCheck.CalcForSection k, double Lb, double Cb)
        {
            double Mp = k.fy * k.Wply, Sx = k.Wely, Mr = 0.7 * k.fy * Sx;
            if (k.tf <= 0 || k.tw <= 0) return Mp;
            double lam = k.b / 2 / k.tf, lp = 0.38 * Math.Sqrt(E / k.fy), lr = Math.Sqrt(E / k.fy);
            double kc = Math.Max(0.35, Math.Min(0.76, 4 / Math.Sqrt((k.h - 2 * k.tf) / k.tw)));
            double MnF = lam <= lp ? Mp : lam <= lr ? Mp - (Mp - Mr) * (lam - lp) / (lr - lp) : 0.9 * E * kc * Sx / (lam * lam);
            double ho = k.h - k.tf, Cw = k.Iw > 0 ? k.Iw : k.Iz * ho * ho / 4;
            double rts = Math.Sqrt(Math.Sqrt(k.Iz * Cw) / Sx), Lp = 1.76 * Math.Sqrt(k.Iz / k.A) * Math.Sqrt(E / k.fy), jc = k.It / (Sx * ho);
            double Lr = 1.95 * rts * E / (0.7 * k.fy) * Math.Sqrt(jc + Math.Sqrt(jc * jc + 6.76 * Math.Pow(0.7 * k.fy / E, 2)));
            double MnL = Lb <= Lp ? Mp : Lb <= Lr ? Cb * (Mp - (Mp - Mr) * (Lb - Lp) / (Lr - Lp))
                : Cb * Math.PI * Math.PI * E / Math.Pow(Lb / rts, 2) * Math.Sqrt(1 + 0.078 * jc * Math.Pow(Lb / rts, 2)) * Sx;
            return Math.Min(MnF, Math.Min(Mp, MnL));
        }

        /// <summary>
        /// Nominal moment strength about the minor axis (F6): Fy Zy, at most 1.6 Fy Sy, less for
        /// noncompact flanges.
        /// </summary>
        internal static double Mny(FrameCheck.CalcForSection k)
        {
            double Mp = Math.Min(k.fy * k.Wplz, 1.6 * k.fy * k.Welz);
            if (k.tf <= 0) return Mp;
            double lam = k.b / 2 / k.tf, lp = 0.38 * Math.Sqrt(E / k.fy), lr = Math.Sqrt(E / k.fy);
            return lam <= lp ? Mp : lam <= lr ? Mp - (Mp - 0.7 * k.fy * k.Welz) * (lam - lp) / (lr - lp) : 0.69 * E * k.Welz / (lam * lam);
        }

        /// <summary>
        /// Cb = 12.5 Mmax / (2.5 Mmax + 3 MA + 4 MB + 3 MC) (F1-1) from a combination's moments
        /// along the member, the quarter point values read between the design points.
        /// </summary>
        internal static double Cb(List<Tesir> t, Func<Tesir, float> m)
        {
            double mmax = t.Max(x => Math.Abs(m(x)));
            if (t.Count < 2 || mmax == 0) return 1;
            double Ara(double rel)
            {
                double x = rel * (t.Count - 1);
                int i = Math.Min((int)x, t.Count - 2);
                return Math.Abs(m(t[i]) + (m(t[i + 1]) - m(t[i])) * (x - i));
            }
            return 12.5 * mmax / (2.5 * mmax + 3 * Ara(0.25) + 4 * Ara(0.5) + 3 * Ara(0.75));
        }

        /// <summary>
        /// One combination's forces at each design point of the member, in order along it.
        /// </summary>
        static List<Tesir> CombTesir(FrameCheck.FrameTasarSabit fcmbs, CombEk cmb) => fcmbs.Noktalar.Select(n => n.Cmbs.First(c => c.Cmb == cmb).T).ToList();

        /// <summary>
        /// Tension yielding of the gross section (7.2): φt Pn = 0.9 Fy Ag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CekmeDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            var bd = desfrm.output.Sonuclar.newBasincDay();
            bd.NCek = Math.Max(0, fcmbs.Hepsi.Select(c => c.T.N).DefaultIfEmpty(0).Max());
            bd.SigCek = (float)(bd.NCek / kesoz.A);
            double Pc = FiT * kesoz.fy * kesoz.A;
            bd.GuvKats = bd.NCek > 0 ? (float)(Pc / bd.NCek) : float.PositiveInfinity;
            dbase?.Add(Localize("Çekme {0:0.#} kN / φt Pn {1:0.#} kN", "Tension {0:0.#} kN / φt Pn {1:0.#} kN", bd.NCek, Pc));
        }

        /// <summary>
        /// Flexural buckling (8.2, E3) about each axis with Lc = the member's buckling lengths, and
        /// torsional buckling of a doubly symmetric section (E4) over the minor axis length:
        /// Fcr = 0.658^(Fy/Fe) Fy for Fy/Fe ≤ 2.25 (Lc/i ≤ 4.71 √(E/Fy)), else 0.877 Fe.
        /// </summary>
        internal static double Pn(FrameCheck.CalcForSection k, Vec2 Lc, out double narinlik)
        {
            narinlik = Math.Max(Lc.x / Math.Sqrt(k.Iy / k.A), Lc.y / Math.Sqrt(k.Iz / k.A));
            double Fe = Math.PI * Math.PI * E / (narinlik * narinlik);
            if (k.It > 0 && k.Iw > 0) Fe = Math.Min(Fe, (Math.PI * Math.PI * E * k.Iw / (Lc.y * Lc.y) + G * k.It) / (k.Iy + k.Iz));
            double Fcr = k.fy / Fe <= 2.25 ? Math.Pow(0.658, k.fy / Fe) * k.fy : 0.877 * Fe;
            return Fcr * k.A;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BasincDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            var bd = desfrm.output.Sonuclar.BasincDay();
            bd.NBas = Math.Max(0, fcmbs.Hepsi.Select(c => -c.T.N).DefaultIfEmpty(0).Max());
            bd.SigBas = (float)(bd.NBas / kesoz.A);
            double Pc = FiC * Pn(kesoz, desfrm.LCrDesign, out double narinlik);
            if (bd.NBas > 0) bd.GuvKats = Math.Min(bd.GuvKats, (float)(Pc / bd.NBas));
            dbase?.Add(DesignMap.Localize("Lc/i = {0:0.#}, basınç {1:0.#} kN / φc Pn {2:0.#} kN", "Lc/i = {0:0.#}, compression {1:0.#} kN / φc Pn {2:0.#} kN", narinlik, bd.NBas, Pc));
        }

        /// <summary>
        /// Writes the compression strength equations of 8.2 into the report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EquationBasincDayanim(DocBase dbase)
        {
            dbase.Add("Lc/i ≤ 4.71 √(E/Fy): Fcr = 0.658^(Fy/Fe) Fy");
            dbase.Add("Lc/i > 4.71 √(E/Fy): Fcr = 0.877 Fe, Fe = π² E / (Lc/i)²");
            dbase.Add("φc Pn = 0.90 Fcr Ag");
        }

        /// <summary>
        /// The member's section and buckling lengths; a compressed member more slender than
        /// Lc/i = 200 (8.1), or a member in tension only more slender than L/i = 300 (7.1), is
        /// marked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenelGiris(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase)
        {
            Pn(kesoz, desfrm.LCrDesign, out double narinlik);
            bool basinc = fcmbs.Hepsi.Any(c => c.T.N < 0);
            if (narinlik > (basinc || fcmbs.Noktalar.Count == 0 ? 200 : 300)) desfrm.output.Yetersiz |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.EksenelNarinlik;
            dbase?.Add(Localize("ÇYTHYE 2016 YDKT: {0}, Fy = {1:0} MPa", "Turkish steel code 2016 LRFD: {0}, Fy = {1:0} MPa", kesoz.Kes.SectionName, kesoz.fy / 1000));
            dbase?.Add(Localize("Lcx = {0:0.###} m, Lcy = {1:0.###} m", "Lcx = {0:0.###} m, Lcy = {1:0.###} m", desfrm.LCrDesign.x, desfrm.LCrDesign.y));
        }
    }

    /// <summary>
    /// Base for the beam and column reinforcement results. The constructor is protected, so only
    /// derived types such as KirisDemirAtama and KolonDemirAtama create instances.
    /// </summary>
    public abstract partial class DemirAtama : ZENTEZO.Serialization.Savable
    {
        public KirisDemirAtama ToKir { [MethodImpl(MethodImplOptions.NoInlining)] get { return this as KirisDemirAtama; } }
        public KolonDemirAtama ToKol { [MethodImpl(MethodImplOptions.NoInlining)] get { return this as KolonDemirAtama; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler() { return Yetersizlikler(null); }

        /// <summary>
        /// Only this overload is virtual. The parameterless Yetersizlikler cannot be overridden, so
        /// derived types change behaviour here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler(List<string> acikla) { return default(DesignMap.MapFrame.DesignOut.FrmYetersizlik); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DemirAtama() { }
    }

    /// <summary>
    /// The constructor takes List&lt;double&gt; and double while the fields are float[] and float.
    /// Any double stored in them keeps only float precision, about 7 significant digits.
    /// </summary>
    public class KolonDemirAtama : DemirAtama
    {
        public float[] DonatiAlan;
        public float GuvenKats;
        public float GuvenKatsSadeceMukv;
        /// <summary>
        /// The largest moment magnifiers of TS 500 7.6 about the M2 and M3 axes (1 where the
        /// column is not slender), the largest shears V2 and V3 (kN), the stirrups they need
        /// (Asw/s, m²/m) and the most shear the section carries each way (kN).
        /// </summary>
        public float Beta2 = 1, Beta3 = 1, Vd2, Vd3, AswS2, AswS3, VrMax2, VrMax3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KolonDemirAtama(List<Vec2> DonatiYer, List<double> DonatiAlan, double GuvenKats, double GuvenKatsSadeceMukv)
        {
            this.DonatiAlan = DonatiAlan.Select(a => (float)a).ToArray();
            this.GuvenKats = (float)GuvenKats;
            this.GuvenKatsSadeceMukv = (float)GuvenKatsSadeceMukv;
        }

        /// <summary>
        /// The diameter of a round bar of each bar's area, in whole mm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] DonatiCapMM() { return DonatiAlan.Select(a => (int)Math.Round(GenelKesit.Betonarme.FiTersMM(a))).ToArray(); }

        /// <summary>
        /// The bars the column needs are more than the most the code allows, or a shear more than
        /// the section carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler(List<string> acikla)
        {
            var y = DesignMap.MapFrame.DesignOut.FrmYetersizlik.None;
            if (GuvenKatsSadeceMukv < 1)
            {
                acikla?.Add(DesignMap.Localize("Gereken boyuna donatı en çok donatıyı aşıyor", "The longitudinal bars needed exceed the maximum"));
                y |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.DemirAlanYet;
            }
            if (Vd2 > VrMax2 || Vd3 > VrMax3)
            {
                acikla?.Add(DesignMap.Localize("Kesme kuvveti en çok kesme dayanımını aşıyor", "The shear exceeds the section's most"));
                y |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.VrMaxGecildi;
            }
            return y;
        }
    }
}
