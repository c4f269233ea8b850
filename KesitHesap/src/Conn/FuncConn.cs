/*
 * Helpers for the connection checks: a cap on a fillet's throat, a bolt group's layout on a plate
 * tested against EN 1993-1-8 Table 3.3 spacing limits, and block tearing resistance with its
 * report line. BoltAraChck is built from the bolts' places, the plate outline or outlines, the
 * thinner joined part, the hole diameter and the force direction, and its constructors only store
 * these. Edge distances and pitches are worked out lazily: FindKenarUzak runs
 * BulonECkenarBilgiHesap once, which fills each bolt's BoltBilgi, then takes minima over the
 * group. YetAta compares those minima with BoldMinMaxAra's limits and raises Yetersiz.Konst on the
 * caller's flags. TearingResistance is static and takes net areas directly, so callers such as
 * AciKontrol need no instance for it.
 */
using Genel;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace KesitHesap.Conn
{
    using Temp;

    internal static partial class FuncConn
    {
        internal static float KayKalMin1 = 0.003f;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetLabel(string tr) => null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetLabel(string tr, string en) => null;

        /// <summary>
        /// The result is not rounded and keeps the caller's unit: a thinner part of 10 gives a cap
        /// of 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float KaynKalMax1(float MinElemEtkal)
        {
            // A fillet's throat is at most 0.7 times the thinner part it joins.
            return 0.7f * MinElemEtkal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float KayKalMin2(float MaxElemEtkal)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vec3 KayUzMinMax(double throat)
        {
            return default;
        }

        internal class LevhaGuvenlik
        {
            float[] MaxEzGer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LevhaGuvenlik(PartPlate levha)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal float LevhaMaxGer(CombEk cmb)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LevhaMaxGer(DocBase dbase)
            {
            }
        }

        internal class FrameCapLoadTDYYeni
        {
            internal const string KolKir9_3_4_1 = "9.3.4.1";
            internal const string KolKir9_6_5 = "9.6.5";
            internal const string KolKir9_8_9 = "9.8.9";

            internal DesignMap.MapFrame.DesignOut.PlastikOzellikYeni PlazOzel =
                new DesignMap.MapFrame.DesignOut.PlastikOzellikYeni();
            DesignMap.MapFrame.DesignOut.PlastikOzellikYeni.Tipler Tip;
            Frame Frm;
            internal byte ozellik;

            internal bool CaprazArtim05 { get => true; set => _ = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FrameCapLoadTDYYeni(Frame Frm, DesignMap.MapFrame.DesignOut.PlastikOzellikYeni.Tipler Tip, Frame Frm2ForOrtaNd)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlustur(DocBase dbase)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void YonetmelikVM(DetailBase cnn, out Vec2f V3M2, out Vec2f V2M3)
            {
                V3M2 = default;
                V2M3 = default;
            }
        }

        internal class ConnCapLoad //CapasityLoad
        {
            internal double PlasticShear;
            internal double ElasticMoment;
            internal float MeEski;
            internal double DesignShear;
            internal double ElasticShear;
            internal DesignMap.MapFrame.DesignOut.PlastikOzellikEski KirPlasOzel;

            internal List<CombEk> Alternatif;

            internal static ConnCapLoad Last2007;

            internal byte ozellik;

            DesignMap.MapFrame desfrm;

            internal bool Valid => true;

            internal bool CaprazArtim
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => true;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {

                }
            }
            internal bool Plastiklesebilir
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConnCapLoad(DesignMap.MapFrame desfrm, Frame stafrm, DetailBase cnn, Tesir[] KirUcTes, out float StrtGpUzak)
            {
                StrtGpUzak = default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2f YonetmelikVM(int Axis, bool Sol)
            {
                return default; ;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Vec2f YonetmelikVM2018(float Vp, float Mp)
            {
                return default; ;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AddToComb(Frame cubuk, DetailBase cnn, CombHolder OutComb, DesignMap.MapFrame.DesignOut.PlastikOzellikYeni.Tipler Tip, Frame Frm2ForOrtaNd)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static CombEk AddBraceMomCap(List<CombEk> AddTo, Frame frame)
            {
                return null;
            }
        }

        internal partial class YirtilmaTahkik
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal YirtilmaTahkik(PartPlate plate, Vector3d Center, Vector3d DirX, Vector3d DirY)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            Vec2 P3dToP2d(ref Vector3d Pnt3D)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            Vec2 LevhMerk()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlustur(DocBase dbase)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CekmeElemaniAta(Frame frame)
            {
            }
        }

        internal class BoltAraChck
        {
            /// <summary>
            /// One record per bolt, in the order given; FindKenarUzak's minima and YetAta's verdict
            /// cover the whole list at once.
            /// </summary>
            internal List<BoltBilgi> BldLc;
            /// <summary>
            /// Internal and checked by FindKenarUzak before it reuses the stored spacings; it is
            /// set only at the end of BulonECkenarBilgiHesap.
            /// </summary>
            internal bool e1e2Calculated;
            bool CheckMax;
            internal object structureElement;
            /// <summary>
            /// The thinner joined part; here it feeds only BoldMinMaxAra's upper limits, which grow
            /// with it.
            /// </summary>
            internal double tmin;
            /// <summary>
            /// The hole diameter passed in as dTam; AciKontrol also reads it as d0 for its net
            /// tearing areas, and half of it is the tolerance for bolts in one line.
            /// </summary>
            internal double DiameterFull;
            /// <summary>
            /// The outline of the plate the bolts pass through and the direction of the force they
            /// carry, in the plate's plane.
            /// </summary>
            IList<IList<Vec2>> LevhCev;
            Vec2 AnaYukYon;
            const double TolYirtIzd = 0.7;
            const double TolYirtIzdN = -TolYirtIzd;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double EzilmeAlan()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double TensionArea(double ShearArea)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double TensionArea(ref double ShearArea)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float TensionArea(float ShearArea)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float TensionArea(ref float ShearArea)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double TensionArea()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double ShearArea()
            {
                return 0;
            }

            /// <summary>
            /// One bolt's place in plate coordinates and its spacing results; Edge1, Edge2, Pitch1
            /// and Pitch2 start at NotAssigned (1e30), so a value still there means no edge was hit
            /// or no bolt lies in line, and any real distance wins a Min against it.
            /// </summary>
            internal class BoltBilgi
            {
                internal Vec2 Yer;
                internal CutBolts cut;
                internal float Edge1;
                internal float Edge2;
                internal float Pitch1;
                internal float Pitch2;
                internal const float NotAssigned = 1e30f;
                internal const float MostUnsuitable = 1e-2f;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal BoltBilgi(Vec2 nok)
                {
                    Yer = nok;
                    Edge1 = Edge2 = Pitch1 = Pitch2 = NotAssigned;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal BoltBilgi(BoltBilgi bb)
                {
                    Yer = bb.Yer;
                    cut = bb.cut;
                    Edge1 = bb.Edge1;
                    Edge2 = bb.Edge2;
                    Pitch1 = bb.Pitch1;
                    Pitch2 = bb.Pitch2;
                }
            }

            #region Kesmede Simetrik Civata Hesaplari

            #region Init
            /// <summary>
            /// These overloads all funnel into the main constructor: a single outline is wrapped as
            /// a one-element list of outlines, and plain Vec2 places become fresh BoltBilgi records
            /// through Vec2ToBldLc.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BoltAraChck(BoltConnector bolt, List<BoltBilgi> BldLc, double tmin, double dTam,
                    ConnectionGeneral.PreCalcData PreCalc, bool CheckMax,
                    IList<Vec2> LevhCev,
                    Vec2 AnaYukYon, object YapiElmn)
                : this(bolt, BldLc, tmin, dTam, PreCalc, CheckMax, new[] { LevhCev }, AnaYukYon, YapiElmn)
            { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BoltAraChck(BoltConnector bolt, IList<Vec2> BldLc, double tmin, double dTam,
                    ConnectionGeneral.PreCalcData PreCalc, bool CheckMax,
                    IList<Vec2> LevhCev,
                    Vec2 AnaYukYon, object YapiElmn)
                : this(bolt, Vec2ToBldLc(BldLc), tmin, dTam, PreCalc, CheckMax, new[] { LevhCev }, AnaYukYon, YapiElmn)
            { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BoltAraChck(BoltConnector bolt, IList<Vec2> BldLc, double tmin, double dTam,
                    ConnectionGeneral.PreCalcData PreCalc, bool CheckMax,
                    IList<IList<Vec2>> LevhCev,
                    Vec2 AnaYukYon, object YapiElmn)
                : this(bolt, Vec2ToBldLc(BldLc), tmin, dTam, PreCalc, CheckMax, LevhCev, AnaYukYon, YapiElmn)
            { }

            /// <summary>
            /// The bolts' places on a plate (m) whose outline is LevhCev, the thinner of the parts
            /// they join, the hole's diameter dTam and the direction of the force.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BoltAraChck(BoltConnector bolt, List<BoltBilgi> BldLc, double tmin, double dTam,
                    ConnectionGeneral.PreCalcData PreCalc, bool CheckMax,
                    IList<IList<Vec2>> LevhCev,
                    Vec2 AnaYukYon, object YapiElmn)
            {
                // The list reference is kept as passed, so BulonECkenarBilgiHesap later writes its
                // results into the caller's BoltBilgi objects.
                this.BldLc = BldLc;
                this.tmin = tmin;
                DiameterFull = dTam;
                this.CheckMax = CheckMax;
                this.LevhCev = LevhCev;
                // Normalizing lets the ray parameters found along the force and its perpendicular
                // read as distances whatever the length of the vector passed; nothing is computed
                // here, and the spacings wait for FindKenarUzak.
                this.AnaYukYon = AnaYukYon.Normalize();
                structureElement = YapiElmn;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<BoltBilgi> Vec2ToBldLc(IList<Vec2> BldLc)
            {
                // Each place gets its own record with all spacings at NotAssigned, in the input
                // order.
                return BldLc.Select(v => new BoltBilgi(v)).ToList();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> BldLcToVec2(List<BoltBilgi> BldLc)
            {
                return BldLc.Select(b => b.Yer).ToList();
            }

            #endregion

            #region MinimumGeometry
            #region KopmaCizUzun
            [MethodImpl(MethodImplOptions.NoInlining)]
            static void KopmaCizUzun_(IList<IList<Vec2>> LevhCev, IList<Vec2> BldLc, Vec2 UstBulon, ref Vec2 KesYon, ref double ustBlIzd, ref double d2, out Vec2 UstKesisim, out Vec2 AltKesisim, out double LBulAra, out List<Vec2> BulonYol)
            {
                UstKesisim = default;
                AltKesisim = default;
                LBulAra = default;
                BulonYol = default;
            }
            #endregion

            #region FindKenarUzak

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void FindKenarUzak(out float e1, out float e2, out float p1, out float p2)
            {
                // The spacings are worked out once per instance; later calls reuse the stored
                // per-bolt values.
                if (!e1e2Calculated) BulonECkenarBilgiHesap();
                // Group minima taken bolt by bolt, so the four values may come from different
                // bolts; an empty list makes Enumerable.Min throw, and a pitch stays 1e30 when no
                // pair of bolts lies in line.
                e1 = BldLc.Min(b => b.Edge1);
                e2 = BldLc.Min(b => b.Edge2);
                p1 = BldLc.Min(b => b.Pitch1);
                p2 = BldLc.Min(b => b.Pitch2);
            }
            #endregion

            #region BulonECkenarBilgiHesap

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void BulonECkenarBilgiHesap()
            {
                // Each bolt's distances to the plate's edge along the force (e1) and across it
                // (e2), and to the nearest bolt in line with it along (p1) and across (p2).
                Vec2 yon = AnaYukYon, yonN = -AnaYukYon, dik = AnaYukYon.Ccw90(), dikN = -dik;
                // Two bolts count as in one line when their offset across (or along) is under half
                // a hole: with a 0.022 hole, bolts 0.01 apart sideways still share a row.
                double tol = DiameterFull / 2;
                foreach (var b in BldLc)
                {
                    var v = b.Yer;
                    // The edge distance is the nearer of the hits forward and backward along each
                    // axis: in a 0.1 by 0.2 outline from (0,0) with the force along Y, a bolt at
                    // (0.03, 0.05) meets 0.15 up and 0.05 down, so Edge1 = 0.05, and across Edge2
                    // = min(0.07, 0.03) = 0.03.
                    b.Edge1 = BulonECkenarBilgiHesap(LevhCev, ref v, ref yon, ref yonN);
                    b.Edge2 = BulonECkenarBilgiHesap(LevhCev, ref v, ref dik, ref dikN);
                    foreach (var o in BldLc.Where(o => o != b))
                    {
                        Vec2 f = o.Yer - b.Yer;
                        // As the code uses them, boy and en are the offset's components along and
                        // across the force; each pitch keeps only the nearest in-line neighbour
                        // through Math.Min against the value so far.
                        double boy = f % yon, en = f % dik;
                        // Example: bolts at (0, 0) and (0, 0.07) with the force along Y give en =
                        // 0 and boy = 0.07, so Pitch1 = 0.07, while Pitch2 is untouched because
                        // boy is far above the tolerance.
                        if (Math.Abs(en) < tol) b.Pitch1 = (float)Math.Min(b.Pitch1, Math.Abs(boy));
                        if (Math.Abs(boy) < tol) b.Pitch2 = (float)Math.Min(b.Pitch2, Math.Abs(en));
                    }
                }
                // Set after every bolt is filled, so FindKenarUzak skips this work on later calls.
                e1e2Calculated = true;
            }

            /// <summary>
            /// The distance from v to the outline along Yon or YonN, whichever is nearer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static float BulonECkenarBilgiHesap(IList<IList<Vec2>> LevhCev, ref Vec2 v, ref Vec2 Yon, ref Vec2 YonN)
            {
                // Starts at the NotAssigned sentinel, which is returned unchanged when no edge of
                // any outline lies on the bolt's line in either direction.
                double min = BoltBilgi.NotAssigned;
                foreach (var cev in LevhCev)
                    for (int i = 0; i < cev.Count; i++)
                    {
                        // The modulo closes each outline by pairing the last vertex with the
                        // first; every outline in the list is searched, so all of their edges
                        // count.
                        Vec2 a = cev[i], k = cev[(i + 1) % cev.Count] - a;
                        foreach (var y in new[] { Yon, YonN })
                        {
                            double pay = y * k;
                            // An edge parallel to the ray gives no single meeting point and is
                            // skipped.
                            if (Math.Abs(pay) < 1e-12) continue;
                            // Solving v + t·y = a + s·k: t is how far along y the edge's line is
                            // met, and s is where on the edge, 0 at a and 1 at the next vertex.
                            double t = ((a - v) * k) / pay, s = ((a - v) * y) / pay;
                            // t at or above zero keeps only hits ahead of the bolt in this
                            // direction; the 1e-9 slack on s lets a ray through a corner count for
                            // either edge meeting there.
                            if (t >= 0 && s >= -1e-9 && s <= 1 + 1e-9) min = Math.Min(min, t);
                        }
                    }
                return (float)min;
            }
            #endregion

            #region Dayanim Hesaplari
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double KopmaCizUzun(DocObject.DrawBase draw, bool KuvYonDik)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 CekmeYirtilmaCizUzun(Vec2 CekYonPoztf, DrawBase draw)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 KaymaYirtilmaCizUzun(Vec2 KesYonPoztf, Vec2 MesTaraf, DrawBase draw)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double SimetrikYirtilmaDayanim(object YapiElmn, double LShear, double LTension, double thichness)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double SimetrikKopmaDayanim()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double SimetrikYirtilmaDayanim(Vec2 CekYonPoztf)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            /// <summary>
            /// Block tearing, EN 1993-1-8 3.10.2 (FyFu: fy, fu in kN/m²): under a concentric force
            /// (X) fu Ant / γM2 + fy Anv / (√3 γM0), under an eccentric one (Y) with 0.5 fu Ant.
            /// </summary>
            internal static Vec2 TearingResistance(double ANetShear, double ANetTens, Vec2f FyFu)
            {
                // Both terms come out in kN when the net areas are in m² and FyFu in kN/m², which
                // is why the caller multiplies fy and fu by 1000.
                double kesme = FyFu.X * ANetShear / (Math.Sqrt(3) * EC_Func.GamaM0), cekme = FyFu.Y * ANetTens / EC_Func.GamaM2;
                // Only the tension term is halved for Y, so Y never exceeds X while the areas are
                // non-negative: with 100 of tension and 50 of shear resistance, X = 150 and Y =
                // 100; AciKontrol reads Y.
                return new Vec2(cekme + kesme, 0.5 * cekme + kesme);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void TearingResistance(DocBase dbase, bool SimetYukl, double Resistance)
            {
                // dbase is dereferenced directly, so callers test it for null first; SimetYukl
                // picks which of the two resistance labels the line reports.
                dbase.Add(DesignMap.Localize("Blok yırtılma (EN 1993-1-8 3.10.2, {0}): Veff,Rd = {1:0.##} kN", "Block tearing (EN 1993-1-8 3.10.2, {0}): Veff,Rd = {1:0.##} kN",
                    SimetYukl ? "Veff,1,Rd" : "Veff,2,Rd", Resistance));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double DeliksizKopmaDayanim(PartPlate plate, Vector3d CekmeYon)
            {
                return 0;
            }
            #endregion
            #endregion
            #endregion

            #region Extra Functions
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static BoltAraChck ForFrameSurface(Frame frm, PartPlate Plate4Plane, Vector3d AnaYon, Vec2[] FrmAxOnPlane = null)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static BoltAraChck ForPlateSurface(PartPlate plate, Vector3d AnaYon, object OtherMember)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static BoltAraChck ForPlateSurface(PartPlate plate, Vector3d AnaYon, out Vec2 AnaYonOnPlt, object OtherMember)
            {
                AnaYonOnPlt = default;
                return null;
            }
            #endregion

            #region Output

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(Bir b, DocBase dbase, int kop_blokciz, bool SmetrYukl, double Dayanim, Vec2[] KesYnPzMesTar = null)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void YetAta(ref ConnectionGeneral.Yetersiz Yet)
            {
                // Takes the group's least edge distances and pitches, computing them first if
                // needed, to set against the limits for this hole and tmin.
                FindKenarUzak(out float e1, out float e2, out float p1, out float p2);
                var mm = BoldMinMaxAra(null, DiameterFull, tmin);
                // Too small when an edge distance is below the least edge value or a pitch below
                // its least value; with DiameterFull 0.022 the limits are 0.0264 for edges, 0.0484
                // along and 0.0528 across the force.
                bool az = e1 < mm[0].X || e2 < mm[0].X || p1 < mm[0].Y || p2 < mm[0].Z;
                // Too large is tested only with CheckMax, and values still at NotAssigned are left
                // out, so a lone bolt with no in-line neighbour never fails on pitch; with tmin
                // 0.01 the caps are 0.08 for edges and 0.14 for pitches.
                bool cok = CheckMax && (e1 > mm[1].X && e1 < BoltBilgi.NotAssigned || e2 > mm[1].X && e2 < BoltBilgi.NotAssigned
                    || p1 > mm[1].Y && p1 < BoltBilgi.NotAssigned || p2 > mm[1].Z && p2 < BoltBilgi.NotAssigned);
                // The flag is OR-ed in, so flags the caller set before stay; nothing is cleared
                // when the layout passes.
                if (az || cok) Yet |= ConnectionGeneral.Yetersiz.Konst;
            }


            #region BoldMinMaxAra
            /// <summary>
            /// EN 1993-1-8 Table 3.3 for a hole d (m) in parts of thickness tmin: the least edge
            /// distance (X), pitch along (Y) and across (Z) the force, then the largest.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Vec3[] BoldMinMaxAra(BoltConnector bolt, double d, double tmin) =>
                new[] { new Vec3(1.2 * d, 2.2 * d, 2.4 * d), new Vec3(4 * tmin + 0.04, Math.Min(14 * tmin, 0.2), Math.Min(14 * tmin, 0.2)) };
            #endregion
            #endregion
        }
    }
}
