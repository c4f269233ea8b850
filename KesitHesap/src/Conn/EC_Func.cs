/*
 * Eurocode (EN 1993) resistances for connection checks: welds, bolts and anchors, and plates, plus
 * the plate yield-line check classes built on LevhaAkma. Each resistance class works out its
 * limits once in its constructor, from the material and the geometry, and keeps them in fields.
 * Its check methods then pass those limits and the demand to Oran, which returns resistance over
 * the absolute force, or infinity when the force is zero. The CiktiOlus and CiktiOlustur methods
 * write the same limits and the resulting ratio to a DocBase, in Turkish or English through
 * DesignMap.Localize. Stresses and strengths are held in kN/m² and divided by 1000 when printed in
 * MPa.
 */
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
using Designer.Steel.Connections.Bolts;

namespace KesitHesap.Conn
{
    internal static class EC_Func
    {
        /// <summary>
        /// Both overloads forward to DesignMap.Localize: the first passes a Turkish and an English
        /// text, the second only the Turkish one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Localize(string tr, string en) => DesignMap.Localize(tr, en);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Localize(string tr) => DesignMap.Localize(tr);

        /// <summary>
        /// The partial factors of EN 1993-1-1 6.1 and EN 1993-1-8 Table 2.1 (recommended values).
        /// </summary>
        internal const float GamaM0 = 1f, GamaM2 = 1.25f;

        /// <summary>
        /// Resistance over force: infinite where there is no force.
        /// </summary>
        internal static float Oran(double Dayanim, double Kuvvet) => Kuvvet == 0 ? float.PositiveInfinity : (float)(Dayanim / System.Math.Abs(Kuvvet));

        /// <summary>
        /// Common base of the three plate yield-line checks below. Each is built from the same
        /// plate, beam and bolt list and hands them to this constructor.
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

        internal class LevhaAkmaBulon : LevhaAkma
        {
            internal LevhaAkmaBulon(PartPlate PlateChk, Frame BeamForPlateChk, List<Temp.AlinBulon.Bulon> AllBolts) : base(PlateChk, BeamForPlateChk, AllBolts) { }
            internal double[] FBulonLevhaAkma;
            private double[] UzakKenar;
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
        /// Weld check shared by the Eurocode weld resistances. A subclass fills fu, LimitSigmaTho
        /// and LimitSigma, and every GK_ overload ends in the four-stress double GK_Birl, so each
        /// result is a limit-over-stress ratio from Oran.
        /// </summary>
        internal abstract class KaynakDayanimTasimaGucu : Temp.KaynakGerilmeDayanim
        {
            /// <summary>
            /// Ultimate strength in kN/m² (KaynakDayanimEC multiplies the material's value by
            /// 1000); KaynakAcikla divides it by 1000 to print it in MPa.
            /// </summary>
            internal float fu;
            /// <summary>
            /// fu / (βw γM2), the bound on the equivalent stress in GK_Birl for both methods.
            /// </summary>
            internal float LimitSigmaTho;
            /// <summary>
            /// 0.9 fu / γM2, the bound on σ⊥ alone; GK_Birl uses it only when ThoCarp is set.
            /// </summary>
            internal float LimitSigma;
            private bool ThoCarp;

            /// <summary>
            /// ThoCarp: the directional method of EN 1993-1-8 4.5.3.2 (√(σ⊥² + 3 (τ⊥² + τ∥²)) ≤
            /// fu / (βw γM2), σ⊥ ≤ 0.9 fu / γM2); else the simplified one of 4.5.3.3, the resultant
            /// stress against fu / (√3 βw γM2).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected KaynakDayanimTasimaGucu(bool ThoCarp)
            {
                this.ThoCarp = ThoCarp;
            }

            /// <summary>
            /// A fillet weld whose joined plate pulls on the face it stands on: the force per throat
            /// across the weld, ThoDik_LevhaYuzey, gives σ⊥ = τ⊥ = its value / √2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_KoseKaynak(CombEkYonetmelik cmb, double ThoPar, double ThoDik_LevhaYuzey) => GK_Birl(cmb, ThoPar, ThoDik_LevhaYuzey / System.Math.Sqrt(2), ThoDik_LevhaYuzey / System.Math.Sqrt(2));

            /// <summary>
            /// Longitudinal shear only: τ⊥ and σ⊥ are passed as zero.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_ThoPar(CombEkYonetmelik cmb, float ThoPar) => (float)GK_Birl(cmb, ThoPar, 0, 0);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_ThoPar(CombEkYonetmelik cmb, double ThoPar) => GK_Birl(cmb, ThoPar, 0, 0);

            /// <summary>
            /// σ⊥ with τ∥, and τ⊥ taken as zero. The float overloads narrow the double result back
            /// to float.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float SigDik) => (float)GK_Birl(cmb, ThoPar, 0, SigDik);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double SigDik) => GK_Birl(cmb, ThoPar, 0, SigDik);

            /// <summary>
            /// The explicit (double) cast on ThoPar makes this call bind to the double overload.
            /// Called with all-float arguments, it would bind to this same method again and recurse
            /// without end.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float ThoDik, float SigDik) => (float)GK_Birl(cmb, (double)ThoPar, ThoDik, SigDik);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik)
            {
                // Example, σ⊥ = τ⊥ = 100 and τ∥ = 0. With ThoCarp the result is √(100² + 3·100²) =
                // 200. Without it the same stresses give √(3·(100² + 100²)) ≈ 244.9, the resultant
                // scaled by √3 so that it can share the bound fu / (βw γM2).
                double es = ThoCarp ? System.Math.Sqrt(SigDik * SigDik + 3 * (ThoDik * ThoDik + ThoPar * ThoPar))
                    : System.Math.Sqrt(3 * (SigDik * SigDik + ThoDik * ThoDik + ThoPar * ThoPar));
                // The smaller ratio governs. Without ThoCarp the σ⊥ term is infinite and drops
                // out. Oran takes the absolute stress, so a compressive σ⊥ is bounded like a
                // tensile one, and all-zero stresses give infinity.
                return System.Math.Min(Oran(LimitSigmaTho, es), ThoCarp ? Oran(LimitSigma, SigDik) : float.PositiveInfinity);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected nDocument.DocObject.EquationSystem.Main KaynakAcikla(DocBase dbase)
            {
                // Stresses are held in kN/m², so each is divided by 1000 to print in MPa.
                dbase.Add(DesignMap.Localize("Kaynak: fu = {0:0} MPa, fu / (βw γM2) = {1:0.#} MPa, 0.9 fu / γM2 = {2:0.#} MPa", "Weld: fu = {0:0} MPa, fu / (βw γM2) = {1:0.#} MPa, 0.9 fu / γM2 = {2:0.#} MPa", fu / 1000, LimitSigmaTho / 1000, LimitSigma / 1000));
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void GerilmeGoster(Bir b, DocBase dbase, CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik)
            {
                // Prints the three stresses in MPa and the ratio recomputed through GK_Birl. A
                // null cmb is passed on as null rather than dereferenced.
                dbase.Add(DesignMap.Localize("{0}: τ∥ = {1:0.#} MPa, τ⊥ = {2:0.#} MPa, σ⊥ = {3:0.#} MPa, güvenlik {4:0.###}", "{0}: τ∥ = {1:0.#} MPa, τ⊥ = {2:0.#} MPa, σ⊥ = {3:0.#} MPa, safety {4:0.###}",
                    cmb?.ToString(), ThoPar / 1000, ThoDik / 1000, SigDik / 1000, GK_Birl(cmb, ThoPar, ThoDik, SigDik)));
            }
        }

        /// <summary>
        /// Weld resistance whose limits all follow from one steel material.
        /// </summary>
        internal class KaynakDayanimEC : KaynakDayanimTasimaGucu
        {
            internal KaynakDayanimEC(bool ThoCarp) : base(ThoCarp) { }
            /// <summary>
            /// βw from Bw_Table4_1, set only by the material constructor. The single-argument
            /// constructor leaves βw, fu and both limits at zero, and Oran then returns zero
            /// against any nonzero stress.
            /// </summary>
            internal float Bw;

            /// <summary>
            /// The weld of a steel's parts: fu (kN/m²) and βw of the steel, with the limits they
            /// give.
            /// </summary>
            internal KaynakDayanimEC(FrameSteelMaterial mat, bool ThoCarp) : this(ThoCarp)
            {
                // Example, mat.fu 490 and fy 355: fu = 490000, βw = 0.9, LimitSigmaTho = 490000 /
                // (0.9 × 1.25) ≈ 435556 and LimitSigma = 0.9 × 490000 / 1.25 = 352800 kN/m².
                fu = mat.fu * 1000;
                Bw = Bw_Table4_1(mat);
                LimitSigmaTho = fu / (Bw * GamaM2);
                LimitSigma = 0.9f * fu / GamaM2;
            }

            /// <summary>
            /// Two weld resistances match when fu and βw are equal, since the limits follow from
            /// these two values alone.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(Temp.KaynakGerilmeDayanim diger) => diger is KaynakDayanimEC k && k.fu == fu && k.Bw == Bw;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CiktiOlus(Bir b, DocBase dbase, CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik)
            {
                // The limits are printed first, then the combination's stresses and ratio.
                KaynakAcikla(dbase);
                GerilmeGoster(b, dbase, cmb, ThoPar, ThoDik, SigDik);
            }

            /// <summary>
            /// EN 1993-1-8 Table 4.1: βw of S235 0.8, S275 0.85, S355 0.9, S420 and S460 1.0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float Bw_Table4_1(FrameSteelMaterial mat) => mat.fy <= 235 ? 0.8f : mat.fy <= 275 ? 0.85f : mat.fy <= 355 ? 0.9f : 1f;
        }

        /// <summary>
        /// Resistances of one bolt or one anchor, in kN. All shear, tension and combined checks
        /// read the fields set by a constructor, and each constructor ends in FinishClc.
        /// </summary>
        internal class BulonDayanimEN90 : Temp.BulonDayanim
        {
            /// <summary>
            /// Stress area As in m². It is zero until set, and BulonDayanimNormal then derives it
            /// from the diameter.
            /// </summary>
            internal float TensionArea;
            internal float Rtens;
            /// <summary>
            /// Shear resistance per bolt, summed over its shear planes; for an anchor it is αbc fub
            /// As / γM2.
            /// </summary>
            internal float Rshear_OR_FpcdTOFsRd;
            /// <summary>
            /// Smallest bearing resistance over the plies. It stays infinite for anchors and where
            /// there are no plies, so it never governs then.
            /// </summary>
            internal float Rbear;
            /// <summary>
            /// min(shear, bearing): the capacity KesmeKap returns and GuvShear checks against.
            /// </summary>
            private float minRshearRtens_OR_FsRd;
            /// <summary>
            /// End and edge distances and pitches in m, filled by FindKenarUzak and printed in mm.
            /// </summary>
            private float e1;
            private float e2;
            private float p1;
            private float p2;
            private float fub;
            /// <summary>An anchor's yield strength, MPa.</summary>
            internal float fyb;
            /// <summary>
            /// αd limited to 1, without the fub / fu term that the bearing loop also applies.
            /// </summary>
            private float AlfaB;
            /// <summary>
            /// 1.4 Ft,Rd, the denominator of the tension term in the shear-with-tension check.
            /// </summary>
            private float Rtens14;
            private float RshearRtens14;
            /// <summary>
            /// k2 of Table 3.4 for bolts that are not countersunk.
            /// </summary>
            private const float k2 = 0.9f;

            /// <summary>
            /// A bolt of the connector (kN, m): its shear resistance per bolt over its shear planes
            /// (EN 1993-1-8 Table 3.4: αv fub A / γM2, through the threads As with αv 0.6, or 0.5
            /// for grade 10.9), its tension resistance k2 fub As / γM2 and its bearing on the plies
            /// it passes through (each of thickness tEtKalin, fu LevhProFu, nTesir alike),
            /// k1 αb fu d t / γM2 with the end and edge distances and pitches of baraChk.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BulonDayanimEN90(BoltConnector blt, bool UpdateStaSteelData, FuncConn.BoltAraChck baraChk, IList<float> tEtKalin, IList<int> nTesir, IList<float> LevhProFu)
            {
                // fub is compared below with 900000, so it is used in kN/m² like the plate fu.
                fub = (float)blt.BoltType.FUB;
                // d converts the nominal diameter from mm to m. A is the gross shank area, used
                // when the threads are not in the shear plane.
                float d = (float)blt.Diameter / 1000, A = (float)(System.Math.PI * d * d / 4);
                // As is set before BulonDayanimNormal so that only a non-positive As triggers the
                // fallback there.
                TensionArea = (float)(blt.As * 1e-6);
                BulonDayanimNormal(fub, d);
                // Example, threads in the plane, fub 800000, As 245e-6, one shear plane: 0.6 ×
                // 800000 × 245e-6 / 1.25 = 94.08 kN. A fub of 1000000 (above 900000) takes 0.5
                // instead.
                Rshear_OR_FpcdTOFsRd = (blt.IsThreadinPlate ? (fub > 900000 ? 0.5f : 0.6f) * fub * TensionArea : 0.6f * fub * A) / GamaM2 * System.Math.Max(1, blt.ShearingPlates);
                // e1, e2, p1 and p2 feed αd and k1 below and are kept for the printout.
                baraChk.FindKenarUzak(out e1, out e2, out p1, out p2);
                float d0 = (float)baraChk.DiameterFull;
                // Starts at infinity, so the first ply sets the value and an empty ply list leaves
                // bearing out of the shear minimum.
                Rbear = float.PositiveInfinity;
                for (int i = 0; i < tEtKalin.Count; i++)
                {
                    // Example, e1 50, p1 70, d0 22 (any one unit): αd = min(50/66, 70/66 − 0.25) ≈
                    // min(0.758, 0.811) = 0.758. fub / fu and 1 can only lower it.
                    float alfa = System.Math.Min(System.Math.Min(AlfaD(ref e1, ref p1, ref d0), fub / LevhProFu[i]), 1);
                    // Each ply counts nTesir[i] times and the weakest ply governs. Example: k1
                    // 2.5, αb 0.758, fu 360000, d 0.02, t 0.01 give 2.5 × 0.758 × 360000 × 0.02 ×
                    // 0.01 / 1.25 ≈ 109.2 kN.
                    Rbear = System.Math.Min(Rbear, nTesir[i] * (float)BoltBearRes(KFactor1(ref e2, ref p2, ref d0), alfa, LevhProFu[i], d, tEtKalin[i]));
                }
                AlfaB = System.Math.Min(AlfaD(ref e1, ref p1, ref d0), 1);
                // FinishClc must run after Rshear, Rbear and Rtens are set, since it combines
                // them.
                FinishClc();
            }

            /// <summary>
            /// An anchor of the group (kN, m): its tension resistance k2 fub As / γM2 and its shear
            /// resistance αbc fub As / γM2, αbc = 0.44 - 0.0003 fyb (EN 1993-1-8 6.2.2 (7)); the
            /// grade from its material's name (ISO 898-1 "8.8": fub 800, fyb 640 MPa), grade 8.8
            /// where it has none, as the bolts of no preload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BulonDayanimEN90(AnchorBolt anc, bool UpdateStaSteelData)
            {
                // Example: "8.8" splits into "8" and "8"; a name with no dot yields one part, and
                // the second is then read as "0".
                var sinif = (anc.BoltMaterial?.Name ?? "8.8").Split('.');
                // A part that does not parse leaves its value at zero, and so zero strengths.
                float.TryParse(sinif[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float a);
                float.TryParse(sinif.Length > 1 ? sinif[1] : "0", System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float b);
                // Example, "8.8": fub = 8 × 100000 = 800000 kN/m² and fyb = 8 × 8 × 10 = 640 MPa;
                // "4.6" gives 400000 and 240.
                fub = a * 100000;
                fyb = a * b * 10;
                // TensionArea is still zero here, so BulonDayanimNormal takes As from this
                // diameter.
                float d = AnkrajCap(anc) / 1000;
                BulonDayanimNormal(fub, d);
                // Example: fyb 640 gives αbc = 0.44 − 0.0003 × 640 = 0.248.
                Rshear_OR_FpcdTOFsRd = (0.44f - 0.0003f * fyb) * fub * TensionArea / GamaM2;
                Rbear = float.PositiveInfinity;
                FinishClc();
            }

            /// <summary>
            /// The anchor's diameter (mm): the box pattern's, else its hole's less the 2 mm play.
            /// </summary>
            internal static float AnkrajCap(AnchorBolt anc) => anc is ZENTEZO.Structures.Connections.Foundations.AnchorFoundBasePlateBox box ? box.AnchorDiameter : anc.CutDiameter - 2;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override float ShowTensionArea() => TensionArea;

            /// <summary>
            /// Two bolt resistances match when tension, shear and bearing resistances are all
            /// equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(Temp.BulonDayanim diger) => diger is BulonDayanimEN90 b && b.Rtens == Rtens && b.Rshear_OR_FpcdTOFsRd == Rshear_OR_FpcdTOFsRd && b.Rbear == Rbear;

            /// <summary>
            /// Tension area and resistance Ft,Rd = k2 fub As / γM2 of a bolt of diameter DTam (m).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void BulonDayanimNormal(float Material_fub, float DTam)
            {
                // Only a non-positive area is replaced. StressArea is given the diameter in mm,
                // and its result is scaled by 1e-6.
                if (TensionArea <= 0) TensionArea = (float)(BoltAnalysisInfo.StressArea(DTam * 1000) * 1e-6);
                // Example: 0.9 × 800000 × 245e-6 / 1.25 = 141.12 kN.
                Rtens = k2 * Material_fub * TensionArea / GamaM2;
            }

            /// <summary>
            /// Shear with tension (Table 3.4): Fv / Fv,Rd + Ft / (1.4 Ft,Rd) ≤ 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void FinishClc()
            {
                // Computed once here, so the shear checks only divide by stored values.
                minRshearRtens_OR_FsRd = System.Math.Min(Rshear_OR_FpcdTOFsRd, Rbear);
                Rtens14 = 1.4f * Rtens;
                RshearRtens14 = Rshear_OR_FpcdTOFsRd / Rtens14;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvTension(CombEkYonetmelik cmb, float F_TekBulon_ABS) => Oran(Rtens, F_TekBulon_ABS);

            /// <summary>
            /// Per-bolt shear capacity, the smaller of bolt shear and plate bearing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float KesmeKap() => minRshearRtens_OR_FsRd;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvShear(CombEkYonetmelik cmb, float V_TekBulon_ABS) => Oran(minRshearRtens_OR_FsRd, V_TekBulon_ABS);

            /// <summary>
            /// Bolt shear alone, leaving out plate bearing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvShearOnlyBold(CombEkYonetmelik cmb, float V_TekBulon_ABS) => Oran(Rshear_OR_FpcdTOFsRd, V_TekBulon_ABS);

            /// <summary>
            /// Plate bearing alone; infinite for anchors and for bolts with no plies.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvShearOnlyPlate(CombEkYonetmelik cmb, float V_TekBulon_ABS) => Oran(Rbear, V_TekBulon_ABS);

            /// <summary>
            /// Example: Fv 47.04 against 94.08 gives 0.5, Ft 98.784 against 1.4 × 141.12 gives 0.5,
            /// so Oran(1, 1.0) = 1. Bearing and plain tension (141.12 / 98.784 ≈ 1.43) can only
            /// lower the result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GuvTensionShear(CombEkYonetmelik cmb, float F_TekBulon_ABS, float V_TekBulon_ABS) =>
                System.Math.Min(System.Math.Min(Oran(1, System.Math.Abs(V_TekBulon_ABS) / Rshear_OR_FpcdTOFsRd + System.Math.Abs(F_TekBulon_ABS) / Rtens14), GuvShearOnlyPlate(cmb, V_TekBulon_ABS)), GuvTension(cmb, F_TekBulon_ABS));

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CiktiOlus(Bir b, DocBase dbase, float F_TekBulon_ABS = 0f, float V_TekBulon_ABS = 0f, float ShowGK = 0f)
            {
                // p1 and p2 are capped at 1e6 m before being turned into mm, so a very large pitch
                // prints as a bounded number.
                dbase.Add(DesignMap.Localize("Bulon (EN 1993-1-8 Tablo 3.4): Fv,Rd = {0:0.##} kN, Fb,Rd = {1:0.##} kN (e1 = {2:0.#}, e2 = {3:0.#}, p1 = {4:0.#}, p2 = {5:0.#} mm), Ft,Rd = {6:0.##} kN",
                    "Bolt (EN 1993-1-8 Table 3.4): Fv,Rd = {0:0.##} kN, Fb,Rd = {1:0.##} kN (e1 = {2:0.#}, e2 = {3:0.#}, p1 = {4:0.#}, p2 = {5:0.#} mm), Ft,Rd = {6:0.##} kN",
                    Rshear_OR_FpcdTOFsRd, Rbear, e1 * 1000, e2 * 1000, System.Math.Min(p1, 1e6f) * 1000, System.Math.Min(p2, 1e6f) * 1000, Rtens));
                // A ShowGK of zero, the default, leaves out the per-bolt force line.
                if (ShowGK != 0)
                    dbase.Add(DesignMap.Localize("Bulon başına Fv = {0:0.##} kN, Ft = {1:0.##} kN, güvenlik {2:0.###}", "Per bolt Fv = {0:0.##} kN, Ft = {1:0.##} kN, safety {2:0.###}", V_TekBulon_ABS, F_TekBulon_ABS, ShowGK));
            }

            /// <summary>
            /// The same k2 fub As / γM2 as Rtens, without building an object; As in mm² is scaled
            /// by 1e-6, with StressArea used when As is not positive.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltTensRes(BoltConnector blt) => k2 * blt.BoltType.FUB * (blt.As > 0 ? blt.As : BoltAnalysisInfo.StressArea(blt.Diameter)) * 1e-6 / GamaM2;

            /// <summary>
            /// Builds the whole anchor resistance only to read Rtens.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltTensRes(AnchorBolt blt) => new BulonDayanimEN90(blt, false).Rtens;

            /// <summary>
            /// 0.6 fub A / γM2 for one shear plane, with no 0.5 factor for grade 10.9.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltShearRes(double fub, double Abulon) => 0.6 * fub * Abulon / GamaM2;

            /// <summary>
            /// k1 αb fu d t / γM2; the bolt constructor passes the bolt's d, in m, as CutDiameter.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double BoltBearRes(double k1, double AlfaB, double fu, double CutDiameter, double tEzil) => k1 * AlfaB * fu * CutDiameter * tEzil / GamaM2;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private float AlfaD() => AlfaB;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private float k1() => 0;

            /// <summary>
            /// αd of Table 3.4: e1 / 3d0 for the end bolts, p1 / 3d0 - 1/4 for the inner ones; the
            /// smaller where the group has both (an unset pitch counts for nothing).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float AlfaD(ref float e1, ref float p1, ref float CutDia) => System.Math.Min(e1 / (3 * CutDia), p1 >= FuncConn.BoltAraChck.BoltBilgi.NotAssigned ? float.PositiveInfinity : p1 / (3 * CutDia) - 0.25f);

            /// <summary>
            /// k1 of Table 3.4: min(2.8 e2 / d0 - 1.7, 1.4 p2 / d0 - 1.7, 2.5).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float KFactor1(ref float e2, ref float p2, ref float CutDia) => System.Math.Min(System.Math.Min(2.8f * e2 / CutDia - 1.7f, 1.4f * p2 / CutDia - 1.7f), 2.5f);
        }

        /// <summary>
        /// Plate resistances against normal stress, shear and their combination, all bounded by fy
        /// / γM0.
        /// </summary>
        internal class LevhaDayanimEC : Temp.LevhaDayanim
        {
            /// <summary>
            /// fy / γM0 in kN/m².
            /// </summary>
            private float FyGam;
            /// <summary>
            /// fy / (√3 γM0), the shear bound.
            /// </summary>
            private float KayDay;

            /// <summary>
            /// fy / γM0 of the steel at the thickness (kN/m²), and fy / (√3 γM0) in shear.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LevhaDayanimEC(FrameSteelMaterial Material, float thickmin)
            {
                // Example, fy 355: FyGam = 355000 and KayDay ≈ 204959 kN/m².
                FyGam = Material.fy * 1000 / GamaM0;
                KayDay = FyGam / (float)System.Math.Sqrt(3);
            }

            /// <summary>
            /// Two plate resistances match when fy / γM0 is equal, since the shear bound follows
            /// from it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override bool Ayni(Temp.LevhaDayanim diger) => diger is LevhaDayanimEC l && l.FyGam == FyGam;

            /// <summary>
            /// Bearing and multiaxial compression share the same bound, fy / γM0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float CheckBearingStress(CombEkYonetmelik cmb, float Sig_ABS) => Oran(FyGam, Sig_ABS);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_BasCokEks(CombEkYonetmelik cmb, float SigCokEksenli_ABS) => Oran(FyGam, SigCokEksenli_ABS);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float CheckShearStress(CombEkYonetmelik cmb, float Tho_ABS) => Oran(KayDay, Tho_ABS);

            /// <summary>
            /// Squares both stresses and passes them to GK_BasThoKARE, so the check is √(σ² + 3τ²)
            /// against fy / γM0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float CheckBearingAndShear(CombEkYonetmelik cmb, float Sig_ABS, float Tho_ABS) => GK_BasThoKARE(cmb, Sig_ABS * Sig_ABS, Tho_ABS * Tho_ABS);

            /// <summary>
            /// EN 1993-1-1 6.2.1 (5): σx² + σz² - σx σz + 3τ² ≤ (fy / γM0)².
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_BasTho(CombEkYonetmelik cmb, float SigX, float SigY, float Tho) => Oran(FyGam, System.Math.Sqrt(SigX * SigX + SigY * SigY - SigX * SigY + 3 * Tho * Tho));

            /// <summary>
            /// Example: σ 200000 and τ 0 give 355000 / 200000 = 1.775 for fy 355.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override float GK_BasThoKARE(CombEkYonetmelik cmb, float Sig_KARE, float Tho_KARE) => Oran(FyGam, System.Math.Sqrt(Sig_KARE + 3 * Tho_KARE));

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CiktiOlustur(DocBase dbase, Bir b, CombEk cmb, float SigMax, float ThoMax, string PreInfo = "")
            {
                // PreInfo goes before the localized text. The ratio is recomputed from SigMax and
                // ThoMax, and the stresses and the bound are printed in MPa.
                dbase.Add(PreInfo + DesignMap.Localize("{0}: σ = {1:0.#} MPa, τ = {2:0.#} MPa, fy / γM0 = {3:0.#} MPa, güvenlik {4:0.###}", "{0}: σ = {1:0.#} MPa, τ = {2:0.#} MPa, fy / γM0 = {3:0.#} MPa, safety {4:0.###}",
                    cmb?.ToString(), SigMax / 1000, ThoMax / 1000, FyGam / 1000, CheckBearingAndShear(cmb, SigMax, ThoMax)));
            }
        }
    }
}
