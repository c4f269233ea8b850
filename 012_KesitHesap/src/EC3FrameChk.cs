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
    /// <summary>
    /// Eurocode 3 checks for steel frame members: section class, flexural and lateral-torsional
    /// buckling, web shear buckling, cold-formed sections and the bending-axial interaction.
    /// </summary>
    public static partial class EC3FrameChk
    {
        #region callerHelp
        internal static string TSEN { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr) => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en) => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v) => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v, object v0) => null;
        #endregion

        /// <summary>
        /// Shared calculation helpers for the member checks. They hold no state apart from the
        /// fixed table limits.
        /// </summary>
        public static class Funcs
        {
            internal static class En91Tab5_2
            {
                internal static int TensionFlangeGroup1;
                internal static int TensionFlangeGroup2;
                internal static int TensionFlangeGroup3;
                internal static int CompressionFlangeGroup1;
                internal static int CompressionFlangeGroup2;
                internal static int CompressionFlangeGroup3;

                /// <summary>
                /// The static constructor fills the group limits once, before any of these fields
                /// is first read.
                /// </summary>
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

            /// <summary>
            /// Computes a plate buckling coefficient from the stresses at the fixed and outstand
            /// edges. The stress ratio used is also returned through σOran.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float KSigma(float σFixed, float σOut, bool Internal, out float σOran)
            {
                // A zero stress sum gives a ratio of 0 rather than a division by zero. Otherwise
                // the ratio is σOut over the sum, e.g. σFixed = 100, σOut = -50 gives -50 / 50 =
                // -1.
                σOran = (σFixed + σOut) == 0 ? 0 : σOut / (σFixed + σOut);
                float σOranLimit = 0.3f;
                float pwpst = Internal ? 2f : 1.25f;
                float ret = pwpst <= σOranLimit ? 0.425f : (float)(0.578 / (-0.34 + σOran));
                // Whatever the branch yields, the returned coefficient is never above 23.9.
                return Math.Min(23.9f, ret);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float PltStReducFac(bool Internal, float LamP, float σOran) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float XX_LTMOD(Genel.Vec2f StressRatio, float Lam_LT, float XX_LT, bool CubukAx23Yuklu) => CubukAx23Yuklu && Lam_LT <= 0.4f && StressRatio.x.IsNeg() && Math.Abs(StressRatio.x) > 0.51f ? 1 : XX_LT;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string BuckCurve2String(DesignMap.MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.BucklingTypes BuckCurve)
            {
                return null;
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
                float ay = EgriAlfa((int)BuckCurve & 0x1F), az = EgriAlfa(((int)BuckCurve >> 5) & 0x1F);
                HataliKesit = ay == 0 || az == 0;
                Alfa = new Genel.Vec3(ay, az, az);
                Phi = new Genel.Vec3(PhiHes(Alfa.x, Lam_X), PhiHes(Alfa.y, Lam_Y), PhiHes(Alfa.z, Lam_XY));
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
                switch (LatTorBckCr)
                {
                    // The default label falls through to 'a', so any character other than 'b', 'c'
                    // or 'd', including '\0', gets 0.21.
                    default:
                    case 'a': Alfa_LT = 0.21f; break;
                    case 'b': Alfa_LT = 0.34f; break;
                    case 'c': Alfa_LT = 0.49f; break;
                    case 'd': Alfa_LT = 0.76f; break;
                }
                Phi_LT = (float)PhiHes(Alfa_LT, Lam_LT);
                XX_LT = (float)XXHes(Phi_LT, Lam_LT);
            }

            #region ec1993 buckling helper
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static DesignMap.MapFrame.DesignOut.HesapSonuc.EC3TasOrtak.BucklingTypes BuclingCurve(SectionDesigner.GeometricSection SectUse, EC3FrameChk.ColdForm cfMek, ZENTEZO.Structures.Materials.FrameSteelMaterial mat, ref bool HataliKesit)
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int KesSekilTip(SectionDesigner.GeometricSection BaseSection, out bool BilinmeyenKEsit)
            {
                // Reset first so the out flag holds a definite value on every return path.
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
                // Any section type not listed above is flagged as unknown and falls back to group
                // 3.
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

            /// <summary>
            /// Web shear resistance of a frame member, with optional stiffener data held in stf.
            /// </summary>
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
        /// <summary>
        /// Models a cold-formed section as profiles built from nodes and lines, so each plate part
        /// can be checked separately.
        /// </summary>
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

            internal enum BasincYonleri { ToptanBasinc, Sag, Sol, Ust, Alt };

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ColdForm() { }

            internal class CalisKisim
            {
                internal class CalisYon
                {
                    /// <summary>
                    /// Only the line reference is kept from the constructor arguments.
                    /// </summary>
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
            /// <summary>
            /// One plate part of a cold-formed profile between two nodes. TutanI and TutanJ list
            /// the lines joined at each end.
            /// </summary>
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
                /// <summary>
                /// Both lists are created with the object, so a new Profile never holds null Lines
                /// or Nodes.
                /// </summary>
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
        /// <summary>
        /// Buckling check of a member under axial force with bending. Tension and compression
        /// capacities are stored apart, so either case can govern.
        /// </summary>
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char Tablo6_4_lateraltorsionalbucklingcurves(SectionContainer SectUse) { return '\0'; }
        #region eurocode_3_91
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float Tablo6_6AnaYon(GenTasFonk.CubukBasSonTasarNokta nok, FrameTasarSabit.CombBil cmb) { return 0; }
        /// <summary>
        /// Data for the Annex A interaction check. It holds the moment factors for each combination
        /// together with the critical-force state found while building them.
        /// </summary>
        private class AnnexATable
        {
            /// <summary>
            /// Values are distinct powers of two, so several states can be OR-ed into Durum and
            /// tested bit by bit. None (0) means no state is set.
            /// </summary>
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
            // 235 is the reference yield strength, so fy must be in the same unit. Example: fy =
            // 355 gives eps = √(235 / 355) ≈ 0.814, and fy = 235 gives 1. fy of zero gives an
            // infinite eps, and a negative fy gives NaN.
            eps = (float)Math.Sqrt(235 / fy);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ClassBelirle(MapFrame desfrm, FrameTasarSabit fcmbs, List<KesitParcalari> kestam, ref float eps, ref float eps2, out DesignOut.HesapSonuc.EC3TasOrtak.SectionClass cls, DocBase dbase, int ClassDrawObjNo) { cls = default; return default; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TasarimAnaDegerler(MapFrame desfrm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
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
        internal static void EksKuvEgilTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase, bool GuseKonstCheck) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BasCekKontEN(MapFrame desfrm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CokParcaliBasincCub(MapFrame frm, FrameTasarSabit fcmbs, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WrappingTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EgilMomTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EgilmeliKesmeTahkik(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CiftEksenEgilme(MapFrame frm, FrameTasarSabit fcmbs, CalcForSection kesoz, DocBase dbase) { }
        #endregion
        #endregion
    }
}
