using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using nDocument;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap.Conn
{
    /// <summary>
    /// Eurocode check routines for plate yielding, welds, bolts and plates, each producing its own
    /// document output.
    /// </summary>
    internal static class EC_Func
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Localize(string tr, string en) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Localize(string tr) => null;

        /// <summary>
        /// Common base for the plate yielding checks. It keeps the beam used for the plate check.
        /// </summary>
        internal abstract class LevhaAkma
        {
            protected Frame BeamForPlateChk;

            protected Vec2 LevhaAgirlikMerkez => default(Vec2);

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected LevhaAkma(PartPlate PlateChk, Frame BeamForPlateChk, List<Temp.AlinBulon.Bulon> AllBolts)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected List<Vec2[]> ProfKenarBilgisi(IList<Part> AlinlevhaRijitlestirici, out Vector3d GrpPnt)
            {
                GrpPnt = default(Vector3d);
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double MpAkmaCizgisi(double LEff) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected static void BaslikEkle(DocBase dbase)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int BulonNo(Vector3d BulonYerAra) => 0;
        }

        /// <summary>
        /// Plate yielding check driven by bolt tension.
        /// </summary>
        internal class LevhaAkmaBulon : LevhaAkma
        {
            internal LevhaAkmaBulon(PartPlate PlateChk, Frame BeamForPlateChk, List<Temp.AlinBulon.Bulon> AllBolts) : base(PlateChk, BeamForPlateChk, AllBolts) { }
            internal double[] FBulonLevhaAkma;
            private double[] UzakKenar;
            /// <summary>
            /// TolN is the negative of Tol. If one changes, change the other with it.
            /// </summary>
            private const double Tol = 0.02;
            private const double TolN = -0.02;
            private const double MaxUz = 0.03;
            private double TekBulonCekmeAlan;
            private bool BoltVar;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(Bir b, DocBase dbase, double GuvKats)
            {
            }
        }

        /// <summary>
        /// Two GKSistem and CiktiOlus overloads exist. One takes forces plus a map from bolt number
        /// to force slot, the other takes the forces alone. Keep them consistent.
        /// </summary>
        internal class LevhaAkmaKirBit : LevhaAkma
        {
            internal LevhaAkmaKirBit(PartPlate PlateChk, Frame BeamForPlateChk, List<Temp.AlinBulon.Bulon> AllBolts) : base(PlateChk, BeamForPlateChk, AllBolts) { }
            private List<int>[] BulUsAlSaSo;
            internal Dictionary<int, double>[] KesUzak;
            internal double MaxAlanUzak;
            private bool BoltVar;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double GKSistem(IList<Vec2> BulKuvGer, int[] BulNo2KuvYer) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double GKSistem(IList<Vec2> BulGerKuv) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(Bir b, IList<Vec2> BulKuvGer, int[] BulNo2KuvYer, DocBase dbase, double AlinLevKirBitGK)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(Bir b, Vec2[] BulGerKuv, DocBase dbase, double AlinLevKirBitGK)
            {
            }
        }

        internal class LevhaAkmaAraYuk : LevhaAkma
        {
            internal LevhaAkmaAraYuk(PartPlate PlateChk, Frame BeamForPlateChk, List<Temp.AlinBulon.Bulon> AllBolts) : base(PlateChk, BeamForPlateChk, AllBolts) { }
            private double AkmaCizUzak;
            private double FTekKolLevhaAkma;
            private double LEffDik;
            private double MpAkmaCiz;
            internal double FTopLevhaAkma;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(Bir b, DocBase dbase, double Ncekme)
            {
            }
        }

        internal class LevhaProfilBulonluCekme
        {
            internal float FtRdLevhPro;
            private LevhaAkmaAraYuk LevhAraAkma;
            private Temp.TempBulonHes.BulonCompMeth.YieldLineModeller YieldLineAlin;
            private Temp.TempBulonHes.BulonCompMeth.YieldLineModeller YieldLineKolon;
            private double[] FtRdAlProTekHepsi;
            private Temp.TempBulonHes.BulonCompMeth.YieldLineModeller.GocmeSekili[] FtRdAlProHepsi;
            private List<Temp.TempBulonHes.BulonCompMeth.YieldLineModeller.GocmeSekili[]> KonsolSistemleri;
            internal byte Error;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LevhaProfilBulonluCekme(Frame ColumnForWallChk, Frame BeamForPlateChk, PartPlatePlateEdgeRectanglePlate PlateChk, BoltLinear[] AllBolts, Vector3d LevhaAkmaCizgisiYonu)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(Bir b, DocBase dbase, float Ncekme)
            {
            }
        }

        /// <summary>
        /// Base for weld resistance. ThoCarp is fixed at construction, and fu and the two sigma
        /// limits are held as fields.
        /// </summary>
        internal abstract class KaynakDayanimTasimaGucu : Temp.KaynakGerilmeDayanim
        {
            internal float fu;
            internal float LimitSigmaTho;
            internal float LimitSigma;
            private bool ThoCarp;

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected KaynakDayanimTasimaGucu(bool ThoCarp)
            {
            }

            /// <summary>
            /// The float and double overloads of GK_ThoPar and GK_Birl sit side by side. Mirror any
            /// change across both so results don't depend on the call path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_KoseKaynak(CombEkYonetmelik cmb, double ThoPar, double ThoDik_LevhaYuzey) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_ThoPar(CombEkYonetmelik cmb, float ThoPar) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_ThoPar(CombEkYonetmelik cmb, double ThoPar) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float SigDik) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double SigDik) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float ThoDik, float SigDik) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected nDocument.DocObject.EquationSystem.Main KaynakAcikla(DocBase dbase) => null;

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void GerilmeGoster(Bir b, DocBase dbase, CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik)
            {
            }
        }

        /// <summary>
        /// Bw holds the weld correlation factor of EN 1993-1-8. Bw_Table4_1 looks it up from the
        /// steel material.
        /// </summary>
        internal class KaynakDayanimEC : KaynakDayanimTasimaGucu
        {
            internal KaynakDayanimEC(bool ThoCarp) : base(ThoCarp) { }
            internal float Bw;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(Temp.KaynakGerilmeDayanim diger) => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CiktiOlus(Bir b, DocBase dbase, CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float Bw_Table4_1(FrameSteelMaterial mat) => 0;
        }

        /// <summary>
        /// Bolt resistance per EN 1993-1-8. One constructor serves bolt connectors and another
        /// serves anchor bolts.
        /// </summary>
        internal class BulonDayanimEN90 : Temp.BulonDayanim
        {
            internal float TensionArea;
            internal float Rtens;
            internal float Rshear_OR_FpcdTOFsRd;
            internal float Rbear;
            private float minRshearRtens_OR_FsRd;
            /// <summary>
            /// e1, e2, p1 and p2 use the EN 1993-1-8 symbols for end distance, edge distance and
            /// pitches along and across the load.
            /// </summary>
            private float e1;
            private float e2;
            private float p1;
            private float p2;
            private float fub;
            private float AlfaB;
            private float Rtens14;
            private float RshearRtens14;
            /// <summary>
            /// In EN 1993-1-8 Table 3.4, k2 = 0.9 applies to bolts that are not countersunk.
            /// </summary>
            private const float k2 = 0.9f;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BulonDayanimEN90(BoltConnector blt, bool UpdateStaSteelData, FuncConn.BoltAraChck baraChk, IList<float> tEtKalin, IList<int> nTesir, IList<float> LevhProFu)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BulonDayanimEN90(AnchorBolt anc, bool UpdateStaSteelData)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override float ShowTensionArea() => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(Temp.BulonDayanim diger) => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void BulonDayanimNormal(float Material_fub, float DTam)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void FinishClc()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvTension(CombEkYonetmelik cmb, float F_TekBulon_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float KesmeKap() => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvShear(CombEkYonetmelik cmb, float V_TekBulon_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvShearOnlyBold(CombEkYonetmelik cmb, float V_TekBulon_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvShearOnlyPlate(CombEkYonetmelik cmb, float V_TekBulon_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvTensionShear(CombEkYonetmelik cmb, float F_TekBulon_ABS, float V_TekBulon_ABS) => 0;

            /// <summary>
            /// Forces and the design factor default to zero, so the output can be produced without
            /// a load.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CiktiOlus(Bir b, DocBase dbase, float F_TekBulon_ABS = 0f, float V_TekBulon_ABS = 0f, float ShowGK = 0f)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltTensRes(BoltConnector blt) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltTensRes(AnchorBolt blt) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltShearRes(double fub, double Abulon) => 0;

            /// <summary>
            /// The inputs match the EN 1993-1-8 bearing resistance terms: k1, alpha b, fu, diameter
            /// and bearing thickness.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltBearRes(double k1, double AlfaB, double fu, double CutDiameter, double tEzil) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private float AlfaD() => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private float k1() => 0;

            /// <summary>
            /// The end distance, pitch and hole diameter are passed by ref, so callers must supply
            /// variables rather than literals or properties.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float AlfaD(ref float e1, ref float p1, ref float CutDia) => 0;

            /// <summary>
            /// Like AlfaD, the inputs are passed by ref and need variables from the caller.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float KFactor1(ref float e2, ref float p2, ref float CutDia) => 0;
        }

        /// <summary>
        /// Plate resistance per Eurocode. It is built from the material and the thinnest plate
        /// thickness.
        /// </summary>
        internal class LevhaDayanimEC : Temp.LevhaDayanim
        {
            private float FyGam;
            private float KayDay;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LevhaDayanimEC(FrameSteelMaterial Material, float thickmin)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(Temp.LevhaDayanim diger) => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float CheckBearingStress(CombEkYonetmelik cmb, float Sig_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_BasCokEks(CombEkYonetmelik cmb, float SigCokEksenli_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float CheckShearStress(CombEkYonetmelik cmb, float Tho_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float CheckBearingAndShear(CombEkYonetmelik cmb, float Sig_ABS, float Tho_ABS) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_BasTho(CombEkYonetmelik cmb, float SigX, float SigY, float Tho) => 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_BasThoKARE(CombEkYonetmelik cmb, float Sig_KARE, float Tho_KARE) => 0;

            /// <summary>
            /// PreInfo defaults to an empty string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CiktiOlustur(DocBase dbase, Bir b, CombEk cmb, float SigMax, float ThoMax, string PreInfo = "")
            {
            }
        }
    }
}
