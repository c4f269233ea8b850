/*
 * Runs the EN 1993-1-1 design checks of a steel frame member and writes the results into the
 * member's output, with report lines when a DocBase is given. TasarimAnaDegerler finds the section
 * class, buckling curves, slenderness values, reduction factors χ and axial resistances, and
 * stores them in the object it creates with newEC3TasOrtak. EksKuvEgilTahkik, BasCekKontEN,
 * EgilMomTahkik and EgilmeliKesmeTahkik read that object back through EC3TasOrtak(), so it has to
 * be filled before they run. The pure formulas live in Funcs: curve selection, α, Φ and χ for
 * flexural and lateral torsional buckling. ColdForm and its nested types describe a section as
 * lines and nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using nDocument;
using static StaticFunc.Section;
using ZENTEZO.Graphics;
using KesitHesap;
using SectionDesigner;
using ZENTEZO.Structures;
using Genel;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections;
using CoreApi;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Materials;
using static KesitHesap.DesignMap;
using static KesitHesap.DesignMap.MapFrame;
using static KesitHesap.FrameCheck;

namespace KesitHesap
{
    public static partial class EC3FrameChk
    {
        #region callerHelp
        /// <summary>
        /// Gives both forms of the standard's name to Localize, which decides which one is
        /// reported.
        /// </summary>
        internal static string TSEN { [MethodImpl(MethodImplOptions.NoInlining)] get => Localize("TS EN 1993-1-1", "EN 1993-1-1"); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr) => tr;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en) => DesignMap.Localize(tr, en);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v) => DesignMap.Localize(tr, en, v);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v, object v0) => DesignMap.Localize(tr, en, v, v0);
        /// <summary>
        /// The params overload serves report lines with more than two format values, such as the
        /// eight values of the slenderness line in TasarimAnaDegerler.
        /// </summary>
        internal static string Localize(string tr, string en, params object[] v) => DesignMap.Localize(tr, en, v);

        /// <summary>
        /// Partial factors of EN 1993-1-1 6.1 (recommended values).
        /// </summary>
        internal const double GamM0 = 1.0, GamM1 = 1.0;
        #endregion

        public static class Funcs
        {
            /// <summary>
            /// Holds six width-to-thickness limits set once by the static constructor. The values
            /// 33/38/42 and 9/10/14 are the same numbers KesitSinifi writes as literals for the
            /// compressed web and the flange outstand.
            /// </summary>
            internal static class En91Tab5_2
            {
                internal static int TensionFlangeGroup1;
                internal static int TensionFlangeGroup2;
                internal static int TensionFlangeGroup3;
                internal static int CompressionFlangeGroup1;
                internal static int CompressionFlangeGroup2;
                internal static int CompressionFlangeGroup3;

                [MethodImpl(MethodImplOptions.NoInlining)]
                static En91Tab5_2()
                {
                    TensionFlangeGroup1 = 33;
                    TensionFlangeGroup2 = 38;
                    TensionFlangeGroup3 = 42;
                    CompressionFlangeGroup1 = 9;
                    CompressionFlangeGroup2 = 10;
                    CompressionFlangeGroup3 = 14;
                }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float PlateSigE(ref float tw, ref float bMin) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float KSigma(float σFixed, float σOut, bool Internal, out float σOran)
            {
                // σOran is the share of the sum that σOut makes up. When the two stresses cancel,
                // it is set to 0 instead of dividing by zero.
                σOran = (σFixed + σOut) == 0 ? 0 : σOut / (σFixed + σOut);
                float σOranLimit = 0.3f;
                float pwpst = Internal ? 2f : 1.25f;
                float ret = pwpst <= σOranLimit ? 0.425f : (float)(0.578 / (-0.34 + σOran));
                return Math.Min(23.9f, ret);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float PltStReducFac(bool Internal, float LamP, float σOran) => 0;

            /// <summary>
            /// Sets the lateral torsional reduction to 1 only if the member is loaded about both
            /// axes 2 and 3, λ̄LT is at most 0.4, and StressRatio.x is negative with magnitude
            /// above 0.51. Otherwise the given χLT comes back unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float XX_LTMOD(Genel.Vec2f StressRatio, float Lam_LT, float XX_LT, bool CubukAx23Yuklu) => CubukAx23Yuklu && Lam_LT <= 0.4f && StressRatio.x.IsNeg() && Math.Abs(StressRatio.x) > 0.51f ? 1 : XX_LT;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string BuckCurve2String(DesignMap.MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.BucklingTypes BuckCurve)
            {
                // Each five-bit field must hold exactly one bit (0x1 a0, 0x2 a, 0x4 b, 0x8 c, 0x10
                // d). Any other value, including 0 or two bits at once, prints as "?".
                string harf(int egri) => egri == 0x1 ? "a0" : egri == 0x2 ? "a" : egri == 0x4 ? "b" : egri == 0x8 ? "c" : egri == 0x10 ? "d" : "?";
                // The low five bits hold the y-y curve and the next five the z-z curve. For
                // example 0x4 | 0x8 << 5 = 0x104 prints as "y-y: b, z-z: c".
                return "y-y: " + harf((int)BuckCurve & 0x1F) + ", z-z: " + harf(((int)BuckCurve >> 5) & 0x1F);
            }

            /// <summary>
            /// Imperfection factors (EN 1993-1-1 Table 6.1), Φ and reduction factors χ (6.3.1.2)
            /// for three slenderness values: x for Lam_X with the curve's Y letter, y for Lam_Y
            /// and z for Lam_XY (torsional buckling) with its Z letter. HataliKesit is set when
            /// BuckCurve names no curve for an axis.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void BuclingReduction(DesignMap.MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.BucklingTypes BuckCurve, double Lam_X, double Lam_Y, double Lam_XY, out Genel.Vec3 Alfa, out Genel.Vec3 Phi, out Genel.Vec3 XX, out bool HataliKesit)
            {
                // The same two five-bit fields that BuckCurve2String reads. A field that is not a
                // single known bit gives α = 0.
                float ay = EgriAlfa((int)BuckCurve & 0x1F), az = EgriAlfa(((int)BuckCurve >> 5) & 0x1F);
                // Result arrays are still filled when the section is flagged, using α = 0 for the
                // bad axis. The caller decides what to do with HataliKesit.
                HataliKesit = ay == 0 || az == 0;
                // The third component reuses the z-z α, so torsional buckling is taken on the z-z
                // curve.
                Alfa = new Genel.Vec3(ay, az, az);
                // Worked value for curve b (α = 0.34) at λ̄ = 1.0: Φ = 0.5 (1 + 0.34 · 0.8 + 1) =
                // 1.136.
                Phi = new Genel.Vec3(PhiHes(Alfa.x, Lam_X), PhiHes(Alfa.y, Lam_Y), PhiHes(Alfa.z, Lam_XY));
                // χ for each of the three slenderness values through XXHes. Its Math.Min cap keeps
                // χ at 1 when λ̄ is 0, which happens when a critical force is infinite.
                XX = new Genel.Vec3(XXHes(Phi.x, Lam_X), XXHes(Phi.y, Lam_Y), XXHes(Phi.z, Lam_XY));
            }

            /// <summary>
            /// α of the curve whose bit is given: a0, a, b, c, d.
            /// </summary>
            static float EgriAlfa(int egri) => egri == 0x1 ? 0.13f : egri == 0x2 ? 0.21f : egri == 0x4 ? 0.34f : egri == 0x8 ? 0.49f : egri == 0x10 ? 0.76f : 0;
            /// <summary>
            /// Φ = 0.5 [1 + α (λ̄ - 0.2) + λ̄²]
            /// </summary>
            static double PhiHes(double Alfa, double Lam) => 0.5 * (1 + Alfa * (Lam - 0.2) + Lam.Pow2());
            /// <summary>
            /// χ = 1 / (Φ + √(Φ² - λ̄²)), at most 1.
            /// </summary>
            static double XXHes(double Phi, double Lam) => Math.Min(1, 1 / (Phi + Genel.Mat.Sqr(Phi.Pow2() - Lam.Pow2())));

            /// <summary>
            /// Picks the imperfection factor from the curve letter, then derives Φ_LT and the
            /// reduction factor from Lam_LT (EN 1993-1-1 6.3.2.2).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void BuclingReductionLateralTorsional(char LatTorBckCr, float Lam_LT, out float Alfa_LT, out float Phi_LT, out float XX_LT)
            {
                // Tablo6_4_lateraltorsionalbucklingcurves only returns 'a' to 'd'. Any other
                // character takes the default branch and gets the α of curve a.
                switch (LatTorBckCr)
                {
                    default:
                    case 'a': Alfa_LT = 0.21f; break;
                    case 'b': Alfa_LT = 0.34f; break;
                    case 'c': Alfa_LT = 0.49f; break;
                    case 'd': Alfa_LT = 0.76f; break;
                }
                // Uses the same Φ and χ formulas as flexural buckling; only α comes from the
                // lateral torsional curve letter.
                Phi_LT = (float)PhiHes(Alfa_LT, Lam_LT);
                XX_LT = (float)XXHes(Phi_LT, Lam_LT);
            }

            #region ec1993 buckling helper
            [MethodImpl(MethodImplOptions.NoInlining)]
            /// <summary>
            /// The buckling curves of EN 1993-1-1 Table 6.2 about the y-y and z-z axes (tf in m, the
            /// section's in the model's length unit); an unknown section gets curve d and HataliKesit.
            /// </summary>
            public static DesignMap.MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.BucklingTypes BuclingCurve(SectionDesigner.GeometricSection SectUse, EC3FrameChk.ColdForm cfMek, ZENTEZO.Structures.Materials.FrameSteelMaterial mat, ref bool HataliKesit)
            {
                var wf = (SectUse as ZENTEZO.Structures.FrameSections.SingleSections.IWideFlange)?.GetWideFlange();
                // Steel with fy of 460 or more moves to the better curve in the I, box and pipe
                // cases.
                bool s460 = mat.fy >= 460;
                // tf is scaled by LengthScale so that the 0.04 and 0.1 thresholds apply in metres.
                // With no wide flange, tf is 0.
                double tf = (wf?.tf ?? 0) * DesignMap.desmap.Yapi.LengthScale;
                int y, z;
                switch (SectUse.SectionType)
                {
                    case Kesittipi.I when wf != null && wf.h / wf.b > 1.2:
                        if (tf <= 0.04) { y = s460 ? 0x1 : 0x2; z = s460 ? 0x1 : 0x4; }
                        else { y = s460 ? 0x2 : 0x4; z = s460 ? 0x2 : 0x8; }
                        break;
                    case Kesittipi.I when wf != null:
                        if (tf <= 0.1) { y = s460 ? 0x2 : 0x4; z = s460 ? 0x2 : 0x8; }
                        else { y = s460 ? 0x8 : 0x10; z = s460 ? 0x8 : 0x10; }
                        break;
                    // Gerilmis_I gets b about y-y and c about z-z regardless of grade or flange
                    // thickness.
                    case Kesittipi.Gerilmis_I:
                        y = 0x4; z = 0x8;
                        break;
                    case Kesittipi.Dikdortgen_Kutu:
                    case Kesittipi.Boru:
                        y = z = s460 ? 0x1 : 0x2;
                        break;
                    case Kesittipi.U:
                    case Kesittipi.T:
                    case Kesittipi.Genis_T:
                    case Kesittipi.L:
                        y = z = 0x8;
                        break;
                    default:
                        HataliKesit = true;
                        y = z = 0x10;
                        break;
                }
                // Packs the z bit five places above the y bit. For example, y = 0x2 and z = 0x4
                // give 0x2 | 0x80 = 0x82.
                return (DesignMap.MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.BucklingTypes)(y | z << 5);
            }
            /// <summary>
            /// Maps the section type to one of four table codes: 0 for I, T and related shapes, 1
            /// for box, 2 for U, and 3 for anything else.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int KesSekilTip(SectionDesigner.GeometricSection BaseSection, out bool BilinmeyenKEsit)
            {
                BilinmeyenKEsit = false;
                switch (BaseSection.SectionType)
                {
                    case Kesittipi.I:
                    case Kesittipi.Gerilmis_I:
                    case Kesittipi.T:
                    case Kesittipi.Genis_T:
                    case Kesittipi.Tek_Asimetrik_I:
                        return 0;//4_5TabI;
                    case Kesittipi.U:
                        return 2;//4_5TabUCE;
                    case Kesittipi.Dikdortgen_Kutu:
                        return 1;//4_5TabKutu;
                }
                // Only types not listed above reach this point. They get code 3 and
                // BilinmeyenKEsit = true.
                BilinmeyenKEsit = true;
                return 3; //4_5TabCE
            }
            #endregion
            #region ec3127 buckling helper
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double KaymaDayElas(double Fy)
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double ReducedYieldStrengthMult(double Ved, double VplRd)
            {
                return 0;
            }
            #endregion

            internal class ShearResis
            {
                internal const float Unstiff = 20f;
                internal StiffOzellik stf;
                internal float hw, tw, a_hw, hw_tw, kTho, hw_twLimit;
                internal float b_WebPanel, SigE, ThoCr, fy, eps;
                internal float LamW_, XXw;
                internal float V3ANAKesAlan, VbwRd, VbRdLimit, VbfRd, VbRd;
                internal bool NeedEN2006_5Check { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ShearResis(MapFrame frm, float hw, float tw, bool QuitIfNoNeedCheck, StiffOzellik stf = null) { }
                private bool RigidEndPost = false;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void CiktiOlus(DocBase dbase, Genel.Bir b, float Ved = 0) { }
                internal class StiffOzellik
                {
                    internal bool TekLevha;
                    internal float Outstand, tStff, Astiff, Istiff, SigCr_C, StffGen, FlangeWidth, Spacing;
                    internal float eMax;
                    internal float SigCr_P;
                    internal bool RigidEndPost;
                    internal bool StiffVar { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal StiffOzellik(Frame Frame, Genel.Vec2f BH, float tw, float fy, float eps, float Emalz, float vmalz) { }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal float GKTransForce(float FTransForce, DocBase dbase) { return 0; }
                    private float b_WebPanel;
                    private float SigE;
                    private float kSig, u;
                    private float Ist_SigM, GovCalUzn, AgMrkSis;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static float ShearBuckCoeffKTHO(float a_hw) { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static float GovdeKesmeBurkulmaKontrolKriteri(MapFrame frm, DocBase dbase, ref float hw_tw, bool StiffVar, float kTho = 0, bool HataMesaj = true) { return 0; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static bool needEN2006_5check(float hw_tw, float hw_twLimit) { return true; }
            }
        }

        #region colform
        public partial class ColdForm
        {
            internal float AburutKesit;
            internal float tRedMin;
            internal List<Profile> Profiller;
            internal bool Tablo51Uygun;
            internal byte ModelHata;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte EcKesitOzelThinWll(SectionContainer SectUse, out double It, out double Iw) { It = 0; Iw = 0; return 0; }

            private static float tKapl = 4e-05f, BLimit = 0.03f;

            /// <summary>
            /// The profile of the frame's section, compressed in the given direction; its gross
            /// area is the area its drawn outline encloses, in m² (the model's by LengthScale).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ColdForm(SectionContainer sec, BasincYonleri BasincYonu, float BasincCizgisiOrtayaUzaklik, ZENTEZO.Structures.StructureElements.Frames.Frame Frame, DocBase dbase)
            {
                var sp = sec.SectionModel.Points;
                // Shoelace formula over the outline points, with index (i + 1) % Length closing
                // the polygon back to the first point. Abs makes the result independent of winding
                // direction. For the square (0,0), (0.1,0), (0.1,0.1), (0,0.1), the cross terms
                // sum to 0.02, giving 0.01. That value is then multiplied by LengthScale². An
                // outline with no points gives 0 without evaluating the modulo.
                AburutKesit = (float)(Math.Abs(Enumerable.Range(0, sp.Length).Sum(i => sp[i].X * sp[(i + 1) % sp.Length].Y - sp[(i + 1) % sp.Length].X * sp[i].Y) / 2) * Math.Pow(DesignMap.desmap.Yapi.LengthScale, 2));
                // Profiller starts empty; the constructor adds no profile to it.
                Profiller = new List<Profile>();
            }

            internal enum BasincYonleri { ToptanBasinc, Sag, Sol, Ust, Alt };

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ColdForm() { }

            internal class CalisKisim
            {
                internal class CalisYon
                {
                    internal ColdFormLine Line;
                    internal float be12;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal CalisYon(ColdFormLine Line, Genel.Vec2f Nok, Genel.Vec2f Yon)
                    {
                        this.Line = Line;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal Genel.Vec2f AgMerk() { return default; }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal float AgMerkLineBasUzak(ColdFormLine Line, Genel.Vec2f AgMerkThis) { return 0; }
                }
                internal List<CalisYon> Connected;
                [MethodImpl(MethodImplOptions.NoInlining)]
                public CalisKisim() { }
            }
            internal class ColdFormNode : CalisKisim
            {
                internal float R;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ColdFormNode(Genel.Vec2f XY) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ColdFormNode(Genel.Vec3f XYR) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
            }
            internal class EkRijPar : CalisKisim
            {
                internal float Yer;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal EkRijPar(ColdFormLine line, float Yer) { }
            }
            internal class ColdFormLine
            {
                internal enum LnTypes { Plain, Stiffened, Edge }
                internal enum CalisTip { Diger, Konsol, Konsol_L, Konsol_U, Basit }
                internal ColdFormNode StartNode, EndNode;
                internal LnTypes LnType;
                internal float WidthFlangeOne, WidthFlangeTwo, kSig, hw, K, Is, SigCrS, LamD, SigComED, kf, XX_D, tRed, t_XX, DikIzd, YonIzdI, BasincBolgeUzun;
                internal float Len, LenP, LenEff, Abrut, AsEff, LamP, rho, σOran;
                internal CalisTip Calis;
                internal List<ColdFormLine> TutanI, TutanJ;
                internal ColdFormLine KarsiBaslik;
                internal List<EkRijPar> EkRijUzk1;
                internal bool UcITutulu { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ColdFormLine(ColdFormNode nI, ColdFormNode nJ, float tRed) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Genel.Vec2f Merkez() { return default; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal CalisKisim.CalisYon UcCalisanKisim(bool SolUc) { return null; }
            }
            internal class Profile
            {
                internal List<ColdFormLine> Lines = new List<ColdFormLine>();
                internal List<ColdFormNode> Nodes = new List<ColdFormNode>();

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal List<CalisKisim.CalisYon> CalisCizgi()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Profile() { }
            }
        }
        #endregion
        #region frame

        #region cubuk
        internal class BasitEgilmeliBurkulmaTahkiki
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BasitEgilmeliBurkulmaTahkiki(MapFrame desfrm, DesignOut.HesapSonuc.EC3TasOrtak EC3TasOrtak, FrameTasarSabit fcmbs, bool MinimumEksKullan) { }
            private float NedBolCekme, NedBolBasinc, XX, XX_LT;
            private bool Etkilesim, CekmeCubuk, MinimumEksKullan;
            private DesignOut.HesapSonuc.EC3TasOrtak EC3TasOrtak;
            private byte ZayifYonIhmal = 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal float CalcGK(Tesir t, DesignOut.HesapSonuc.EC3TasOrtak EC3TasOrtak, ref int no, out float f6_66NPart, out float f6_66M2Part, out float f6_66M3Part) { f6_66NPart = f6_66M2Part = f6_66M3Part = 0; return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MinEksUygula(ref bool CekmeCubuk, ref float N, ref float M2, ref float M3, ref Genel.Vec2f MinEks) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool CubukTahkik(MapFrame desfrm, FrameTasarSabit fcmbs, CalcForSection kesoz, bool GuseKonstCheck, DocBase dbase) { return default; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(MapFrame desfrm, CombEk mCmb, DocBase dbase, int no, FrameTasarSabit.PointCmb Pnt, string CmbName, float f6_66NPart, float f6_66M2Part, float f6_66M3Part, double GuvenlikKatsayisi, bool MekanikDegerler, bool AnaBaslik) { }
        }
        /// <summary>
        /// The lateral torsional buckling curve of EN 1993-1-1 Table 6.4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char Tablo6_4_lateraltorsionalbucklingcurves(SectionContainer SectUse)
        {
            // Only sections exposing wide-flange dimensions get a curve from h/b; any other
            // section gets 'd'.
            var wf = (SectUse.BaseSection as ZENTEZO.Structures.FrameSections.SingleSections.IWideFlange)?.GetWideFlange();
            if (wf == null) return 'd';
            return SectUse.BaseSection.SectionType == Kesittipi.I ? (wf.h / wf.b <= 2 ? 'a' : 'b') : (wf.h / wf.b <= 2 ? 'c' : 'd');
        }
        #region eurocode_3_91
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float Tablo6_6AnaYon(GenTasFonk.CubukBasSonTasarNokta nok, FrameTasarSabit.CombBil cmb) { return 0; }
        private class AnnexATable
        {
            internal enum Durumlar { None, Cekme = 1, NegatifKok = 2, NedNcrBuyuk = 4 }
            internal List<double[]> CmK;
            internal double GK_NedNcr;
            internal double NcrTF;
            internal Durumlar Durum;
            internal FrameTasarSabit.CombBil cmbPnt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AnnexATable(List<Genel.Vec3f> M2M3N, Genel.Vec2f[] YerdAllComb23, Genel.Vec2f YerdBasComb23, Genel.Vec2f YerdSonComb23, List<float> RefUzak23, float[] RefUz2, float[] RefUz3, Genel.Vec2 LSerbEleman, MapFrame frm, FrameTasarSabit.CombBil cmbPnt, GenelKesit.Mukavemet.GerilmeAnaliz SadeKes, ref float fy, DocBase dbase = null) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CombResHazirla(List<Genel.Vec2f[]> YerdAllCases23, float[][] NokYer2, float[][] NokYer3, List<KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt> AllResults, List<CombEk.LCaseTek> cmbkul, out Genel.Vec2f[] YerdAllComb23, out Genel.Vec2f YerdBasComb23, out Genel.Vec2f YerdSonComb23) { YerdAllComb23 = null; YerdBasComb23 = YerdSonComb23 = default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LCaseResHazirla(MapFrame frm, List<KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt> AllResults, out Genel.Vec2 LSerbElemanDosemesiz, out List<Genel.Vec2f[]> YerdAllCases23, out List<float> RefUzak23, out float[] RefUz2, out float[] RefUz3, out float[][] NokYer2, out float[][] NokYer3) { LSerbElemanDosemesiz = default; YerdAllCases23 = null; RefUzak23 = null; RefUz2 = RefUz3 = null; NokYer2 = NokYer3 = null; }
        }
        #endregion
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void fyEps(Frame stafrm, out float fy, out float eps)
        {
            // The yield strength of the frame's steel material; every later eps-based limit uses it.
            fy = ((FrameSteelMaterial)stafrm.Material).fy;
            // ε = √(235 / fy), which scales every slenderness limit. For fy = 355, ε = √0.662 ≈
            // 0.814.
            eps = (float)Math.Sqrt(235 / fy);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ClassBelirle(MapFrame desfrm, FrameTasarSabit fcmbs, List<KesitParcalari> kestam, ref float eps, ref float eps2, out DesignOut.HesapSonuc.EC3TasOrtak.SectionClass cls, DocBase dbase, int ClassDrawObjNo) { cls = default; return default; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TasarimAnaDegerler(MapFrame desfrm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase)
        {
            var k = kesoz;
            // N < 0 counts as compression. If any combination point compresses the member, the web
            // is classified under compression; otherwise it is classified under bending.
            var ort = desfrm.output.Sonuclar.newEC3TasOrtak(KesitSinifi(k, fcmbs.Hepsi.Any(c => c.T.N < 0)));
            bool hatali = false;
            // No cold-formed data is passed. hatali starts false, so only BuclingCurve's
            // unknown-section branch can set it.
            ort.BuckCurve = Funcs.BuclingCurve(k.Kes, null, (FrameSteelMaterial)desfrm.Mat, ref hatali);
            // Flexural buckling about both axes (6.3.1.3) and torsional buckling of a doubly
            // symmetric section (EN 1993-1-3 6.2.3), not checked when the section has no torsion
            // constant.
            Genel.Vec2 Lcr = desfrm.LCrDesign;
            // π²E is shared by the three critical forces and the critical moment below.
            double pi2E = Math.PI * Math.PI * CalcForSection.E;
            ort.NRk = (float)(k.A * k.fy);
            // Lcr.x goes with Iy (buckling about y-y) and Lcr.y goes with Iz (buckling about z-z).
            double Ncry = pi2E * k.Iy / Lcr.x.Pow2(), Ncrz = pi2E * k.Iz / Lcr.y.Pow2();
            // Torsional critical force = (G It + π²E Iw / Lcr.y²) / i0², with i0² = (Iy + Iz) / A.
            // If It is not positive the force is infinite, so the torsional λ̄ becomes 0 and the
            // torsional χ is capped at 1.
            double NcrT = k.It > 0 ? (CalcForSection.G * k.It + pi2E * k.Iw / Lcr.y.Pow2()) / ((k.Iy + k.Iz) / k.A) : double.PositiveInfinity;
            // λ̄ = √(NRk / Ncr) for each mode, in the order y-y, z-z, torsional, matching the x,
            // y, z slots of the results.
            Funcs.BuclingReduction(ort.BuckCurve, Math.Sqrt(ort.NRk / Ncry), Math.Sqrt(ort.NRk / Ncrz), Math.Sqrt(ort.NRk / NcrT), out var Alfa, out var Phi, out var XX, out bool egrisiz);
            // Stores the same three slenderness values passed above so the report and
            // EksKuvEgilTahkik can read them.
            ort.Lam = new Genel.Vec3f((float)Math.Sqrt(ort.NRk / Ncry), (float)Math.Sqrt(ort.NRk / Ncrz), (float)Math.Sqrt(ort.NRk / NcrT));
            ort.XX = new Genel.Vec3f((float)XX.x, (float)XX.y, (float)XX.z);
            ort.NcRd = ort.NtRd = (float)(ort.NRk / GamM0);
            // The buckling resistance uses the smallest of the three χ, so whichever mode governs
            // sets Nb,Rd.
            ort.NbRd = (float)(Math.Min(XX.x, Math.Min(XX.y, XX.z)) * ort.NRk / GamM1);
            // Lateral torsional buckling (6.3.2.2) with the elastic critical moment of a doubly
            // symmetric section under uniform moment.
            double W = ort.Class12Design ? k.Wply : k.Wely;
            // Mcr = π²E Iz / Lcr.y² · √(Iw / Iz + Lcr.y² G It / (π²E Iz)). Without a torsion
            // constant it is infinite, which makes λ̄LT = 0 and χLT = 1.
            ort.MCr23uniform = k.It > 0 ? (float)(pi2E * k.Iz / Lcr.y.Pow2() * Math.Sqrt(k.Iw / k.Iz + Lcr.y.Pow2() * CalcForSection.G * k.It / (pi2E * k.Iz))) : float.PositiveInfinity;
            // Both stored slenderness fields get the same value: √(W fy / Mcr), with W plastic for
            // classes 1 and 2 and elastic otherwise.
            ort.Lam_LT = ort.Lam_LTuniform = (float)Math.Sqrt(W * k.fy / ort.MCr23uniform);
            // The curve letter comes from the output section, the reduction from the λ̄LT just
            // computed, and the α and Φ outputs are discarded.
            Funcs.BuclingReductionLateralTorsional(Tablo6_4_lateraltorsionalbucklingcurves(desfrm.output.SectUse), ort.Lam_LT, out _, out _, out ort.XX_LT);
            // An unrecognised section type is still given results, but the member output is also
            // marked with the wrong-section flag.
            if (hatali) desfrm.output.Yetersiz |= DesignOut.FrmYetersizlik.KesitTipiYanlis;
            // With no DocBase the values are stored and no report lines are written.
            if (dbase == null) return;
            dbase.Add(Localize("Kesit sınıfı: {0}, burkulma eğrileri: {1}", "Section class: {0}, buckling curves: {1}", ort.sclass, Funcs.BuckCurve2String(ort.BuckCurve)));
            dbase.Add(Localize("Lcr = {0:0.###} / {1:0.###} m, λ = {2:0.###} / {3:0.###} / {4:0.###}, χ = {5:0.###} / {6:0.###} / {7:0.###}", "Lcr = {0:0.###} / {1:0.###} m, λ = {2:0.###} / {3:0.###} / {4:0.###}, χ = {5:0.###} / {6:0.###} / {7:0.###}", Lcr.x, Lcr.y, ort.Lam.X, ort.Lam.Y, ort.Lam.Z, ort.XX.X, ort.XX.Y, ort.XX.Z));
            dbase.Add(Localize("Nc,Rd = {0:0.#} kN, Nb,Rd = {1:0.#} kN, λLT = {2:0.###}, χLT = {3:0.###}", "Nc,Rd = {0:0.#} kN, Nb,Rd = {1:0.#} kN, λLT = {2:0.###}, χLT = {3:0.###}", ort.NcRd, ort.NbRd, ort.Lam_LT, ort.XX_LT));
        }

        /// <summary>
        /// The section class of EN 1993-1-1 Table 5.2 from the flange outstands and the web of an
        /// I section, the web taken in compression when the member is compressed, else in
        /// bending; a section with no plate dimensions is taken as class 3.
        /// </summary>
        static DesignOut.HesapSonuc.EC3TasOrtak.SectionClass KesitSinifi(CalcForSection k, bool Basinc)
        {
            // Without positive flange and web thicknesses, the plate ratios cannot be formed and
            // class 3 is returned directly.
            if (k.tf <= 0 || k.tw <= 0) return DesignOut.HesapSonuc.EC3TasOrtak.SectionClass.Class3;
            // Flange outstand c = (b − tw − 2r) / 2 and web depth between root radii h − 2tf − 2r,
            // each divided by its thickness and by ε. Example: b = 0.2, tw = 0.0086, r = 0.018, tf
            // = 0.0135, h = 0.4 and ε = 1 give flange 5.76 and web 39.2.
            double baslik = (k.b - k.tw - 2 * k.r) / 2 / k.tf / k.eps, govde = (k.h - 2 * k.tf - 2 * k.r) / k.tw / k.eps;
            // Web limits for classes 1, 2 and 3: 33/38/42 under compression, 72/83/124 in bending.
            double[] g = Basinc ? new[] { 33.0, 38, 42 } : new[] { 72.0, 83, 124 };
            // The worse of the two parts sets the class. In the example, the flange (5.76 ≤ 9) is
            // class 1, while the web at 39.2 is class 3 under compression (above 38, up to 42) and
            // class 1 in bending, so the section is class 3 or class 1.
            int sinif = Math.Max(baslik <= 9 ? 1 : baslik <= 10 ? 2 : baslik <= 14 ? 3 : 4, govde <= g[0] ? 1 : govde <= g[1] ? 2 : govde <= g[2] ? 3 : 4);
            // Converts class 1–4 to the enum's flag value 1, 2, 4 or 8.
            return (DesignOut.HesapSonuc.EC3TasOrtak.SectionClass)(1 << (sinif - 1));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte VplTRd(SectionContainer SectUse, double ThotED, double VplRd_IGovde, double fy, out float VplT_Rd) { VplT_Rd = 0; return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float[] Cm_Table_B3(FrameTasarSabit fcmbs, FrameTasarSabit.CombBil cmbSon, bool uniform_load, DocBase dbase) { return null; }

        #region Gerekli
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IskeleBoruKontrol(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { return false; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CokParcBasCubTahGRUP(MapSpecialCalc.MapCokParBasCubugu grp, MapFrame SkipClearRes, DocBase dbase) { }
        #endregion
        #region Temel
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EksKuvEgilTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase, bool GuseKonstCheck)
        {
            // Members in bending and axial compression (6.3.3, 6.61 and 6.62) with the
            // interaction factors of Annex B Table B.1, each combination's Cm from its end moments
            // (Table B.3).
            var ort = frm.output.Sonuclar.EC3TasOrtak();
            // A new result object for this check. GKats is then lowered combination by
            // combination.
            var be = frm.output.Sonuclar.newEC3BurkEgil();
            // Starting at +∞ lets the first combination always set the governing values. With no
            // combinations, it stays +∞.
            be.GKats = float.PositiveInfinity;
            // χLT is copied unchanged into the modified χLT field; XX_LTMOD is not applied here.
            be.XX_LTMOD = ort.XX_LT;
            // Characteristic moment resistances about y and z: plastic moduli for classes 1 and 2,
            // elastic for classes 3 and 4.
            double MyRk = (ort.Class12Design ? kesoz.Wply : kesoz.Wely) * kesoz.fy, MzRk = (ort.Class12Design ? kesoz.Wplz : kesoz.Welz) * kesoz.fy;
            foreach (var cmb in fcmbs.Combs)
            {
                // Gathers this combination's forces at every design point in point order. The
                // first and last entries serve as the end moments for Cm.
                var t = fcmbs.Noktalar.Select(n => n.Cmbs.First(c => c.Cmb == cmb).T).ToList();
                if (t.Count == 0) continue;
                // NEd is the largest compression as a positive number, or 0 if the member is only
                // in tension. My and Mz are the largest absolute moments along the member.
                double NEd = Math.Max(0, -t.Min(x => x.N)), My = t.Max(x => Math.Abs(x.M2)), Mz = t.Max(x => Math.Abs(x.M3));
                double Cm(Func<Tesir, float> m)
                {
                    // The end with the larger absolute moment is the reference. When both ends are
                    // equal in size, the first end is chosen.
                    double m0 = m(t[0]), m1 = m(t[t.Count - 1]), buyuk = Math.Abs(m0) >= Math.Abs(m1) ? m0 : m1, kucuk = buyuk == m0 ? m1 : m0;
                    // Cm = 0.6 + 0.4 ψ, at least 0.4. Ends of 100 and −50 give ψ = −0.5 and Cm =
                    // 0.4; equal ends give 1.0. A zero reference moment gives 1.
                    return buyuk == 0 ? 1 : Math.Max(0.4, 0.6 + 0.4 * kucuk / buyuk);
                }
                // NEd is divided by the flexural buckling resistance about each axis, using χ
                // about y for ny and χ about z for nz.
                double ny = NEd / (ort.XX.X * ort.NRk / GamM1), nz = NEd / (ort.XX.Y * ort.NRk / GamM1);
                // kyy = Cm (1 + min(λ̄y − 0.2, 0.8) ny) for classes 1 and 2, or Cm (1 + min(0.6
                // λ̄y, 0.6) ny) otherwise. For example, Cm = 1, λ̄y = 0.5 and ny = 0.3 give kyy =
                // 1.09.
                double kyy = Cm(x => x.M2) * (1 + (ort.Class12Design ? Math.Min(ort.Lam.X - 0.2, 0.8) : Math.Min(0.6 * ort.Lam.X, 0.6)) * ny);
                // The same pattern about z-z, with 2λ̄z − 0.6 capped at 1.4 for classes 1 and 2.
                double kzz = Cm(x => x.M3) * (1 + (ort.Class12Design ? Math.Min(2 * ort.Lam.Y - 0.6, 1.4) : Math.Min(0.6 * ort.Lam.Y, 0.6)) * nz);
                // The cross factors are derived from the main ones: kyz is 0.6 kzz for classes 1
                // and 2 and kzz otherwise, and kzy is always 0.8 kyy.
                double kyz = (ort.Class12Design ? 0.6 : 1) * kzz, kzy = 0.8 * kyy;
                double e61 = ny + kyy * My / (ort.XX_LT * MyRk / GamM1) + kyz * Mz / (MzRk / GamM1);
                double e62 = nz + kzy * My / (ort.XX_LT * MyRk / GamM1) + kzz * Mz / (MzRk / GamM1);
                // The member's utilisation is the larger of (6.61) and (6.62); gk is its inverse,
                // so a value below 1 means the check fails.
                double gk = 1 / Math.Max(e61, e62);
                // Only the combination with the smallest gk keeps its interaction factors and
                // NEd/NRk in the result.
                if (gk < be.GKats)
                {
                    be.GKats = (float)gk;
                    be.GK_NedNcr = (float)(NEd / ort.NRk);
                    be.InteractionKyy = (float)kyy; be.InteractionKyz = (float)kyz; be.InteractionKzy = (float)kzy; be.InteractionKzz = (float)kzz;
                }
                // Every combination is reported, not only the governing one.
                if (dbase != null)
                    dbase.Add(Localize("{0}: NEd = {1:0.#} kN, My,Ed = {2:0.#}, Mz,Ed = {3:0.#} kNm, (6.61) = {4:0.###}, (6.62) = {5:0.###}", "{0}: NEd = {1:0.#} kN, My,Ed = {2:0.#}, Mz,Ed = {3:0.#} kNm, (6.61) = {4:0.###}, (6.62) = {5:0.###}", cmb, NEd, My, Mz, e61, e62));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BasCekKontEN(MapFrame desfrm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase)
        {
            // Compression against the buckling resistance (6.3.1), tension against the plastic
            // resistance of the section (6.2.3).
            var ort = desfrm.output.Sonuclar.EC3TasOrtak();
            var bd = desfrm.output.Sonuclar.newBasincDay();
            // Compression is counted as −N, so the largest compression comes out positive.
            // DefaultIfEmpty gives 0 when there are no combination points.
            bd.NBas = fcmbs.Hepsi.Select(c => -c.T.N).DefaultIfEmpty(0).Max();
            bd.NCek = fcmbs.Hepsi.Select(c => c.T.N).DefaultIfEmpty(0).Max();
            // Clamping to 0 keeps a member that is only in tension (or only in compression) from
            // carrying a negative force of the other kind.
            bd.NBas = Math.Max(0, bd.NBas);
            bd.NCek = Math.Max(0, bd.NCek);
            bd.SigBas = (float)(bd.NBas / kesoz.A);
            bd.SigCek = (float)(bd.NCek / kesoz.A);
            // Safety factor = resistance / force for each kind of force present. A force of 0
            // counts as +∞, so a member with no axial force gets +∞.
            bd.GuvKats = Math.Min(bd.NBas > 0 ? ort.NbRd / bd.NBas : float.PositiveInfinity, bd.NCek > 0 ? ort.NtRd / bd.NCek : float.PositiveInfinity);
            dbase?.Add(Localize("Basınç {0:0.#} kN / Nb,Rd {1:0.#} kN, çekme {2:0.#} kN / Nt,Rd {3:0.#} kN", "Compression {0:0.#} kN / Nb,Rd {1:0.#} kN, tension {2:0.#} kN / Nt,Rd {3:0.#} kN", bd.NBas, ort.NbRd, bd.NCek, ort.NtRd));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CokParcaliBasincCub(MapFrame frm, FrameTasarSabit fcmbs, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WrappingTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EgilMomTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase)
        {
            // The bending resistance of the section about each axis (6.2.5).
            bool plastik = frm.output.Sonuclar.EC3TasOrtak().Class12Design;
            // Mc,Rd = W fy / γM0 about each axis, with plastic moduli for classes 1 and 2 and
            // elastic moduli otherwise.
            var Rd = new Genel.Vec2f((float)((plastik ? kesoz.Wply : kesoz.Wely) * kesoz.fy / GamM0), (float)((plastik ? kesoz.Wplz : kesoz.Welz) * kesoz.fy / GamM0));
            // The largest absolute M2 is checked against the y-y resistance and the largest
            // absolute M3 against the z-z resistance, across all combination points.
            var Ed = new Genel.Vec2f(fcmbs.Hepsi.Select(c => Math.Abs(c.T.M2)).DefaultIfEmpty(0).Max(), fcmbs.Hepsi.Select(c => Math.Abs(c.T.M3)).DefaultIfEmpty(0).Max());
            // The stored factor is the smaller resistance-to-moment ratio. An axis with no moment
            // counts as +∞.
            frm.output.Sonuclar.newEC3Egilme(Rd, Ed, Math.Min(Ed.x > 0 ? Rd.x / Ed.x : float.PositiveInfinity, Ed.y > 0 ? Rd.y / Ed.y : float.PositiveInfinity));
            dbase?.Add(Localize("My,Ed = {0:0.#} / Mc,y,Rd = {1:0.#} kNm, Mz,Ed = {2:0.#} / Mc,z,Rd = {3:0.#} kNm", "My,Ed = {0:0.#} / Mc,y,Rd = {1:0.#} kNm, Mz,Ed = {2:0.#} / Mc,z,Rd = {3:0.#} kNm", Ed.x, Rd.x, Ed.y, Rd.y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EgilmeliKesmeTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase)
        {
            // The plastic shear resistance (6.2.6), the web slenderness over which shear buckling
            // has to be checked (6.2.6(6), η = 1) and the yield strength reduction of bending
            // under a large shear (6.2.8).
            double fyv = kesoz.fy / Math.Sqrt(3) / GamM0;
            // Vpl,Rd = Av fy / (√3 γM0). The z-direction area goes first and pairs with V3; the
            // y-direction area goes second and pairs with V2.
            var Rd = new Genel.Vec2f((float)(kesoz.Avz * fyv), (float)(kesoz.Avy * fyv));
            // The largest absolute shear in each direction over all combination points, in the
            // same order as the resistances.
            var Ed = new Genel.Vec2(fcmbs.Hepsi.Select(c => Math.Abs(c.T.V3)).DefaultIfEmpty(0).Max(), fcmbs.Hepsi.Select(c => Math.Abs(c.T.V2)).DefaultIfEmpty(0).Max());
            // Web slenderness (h − 2tf) / tw next to the limit 72ε. For fy = 355 the limit is
            // about 58.6. With no web thickness the ratio is 0.
            var hwtw = new Genel.Vec2(kesoz.tw > 0 ? (kesoz.h - 2 * kesoz.tf) / kesoz.tw : 0, 72 * kesoz.eps);
            double oran = Math.Max(Ed.x / Rd.x, Ed.y / Rd.y);
            // Bending reduction ρ = (2 VEd / Vpl,Rd − 1)², applied only above half the resistance.
            // A ratio of 0.75 gives ρ = 0.25.
            double rho = oran > 0.5 ? (2 * oran - 1).Pow2() : 0;
            var ks = frm.output.Sonuclar.newEC3KesmePlastik(Rd, Ed, hwtw, rho, false, oran > 0 ? 1 / oran : double.PositiveInfinity);
            // The flag is true only when the web slenderness exceeds 72ε. For example, 39 against
            // 58.6 leaves it false.
            ks.En91_1_5Bol5KontrolYapildi = hwtw.x > hwtw.y;
            dbase?.Add(Localize("Vz,Ed = {0:0.#} / Vpl,z,Rd = {1:0.#} kN, Vy,Ed = {2:0.#} / Vpl,y,Rd = {3:0.#} kN, hw/tw = {4:0.#} (sınır {5:0.#})", "Vz,Ed = {0:0.#} / Vpl,z,Rd = {1:0.#} kN, Vy,Ed = {2:0.#} / Vpl,y,Rd = {3:0.#} kN, hw/tw = {4:0.#} (limit {5:0.#})", Ed.x, Rd.x, Ed.y, Rd.y, hwtw.x, hwtw.y));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CiftEksenEgilme(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        #endregion
        #endregion
    }
}
