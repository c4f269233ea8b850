/*
 * Declares three map types on Savable that carry design data for frames of a DesignMap.
 * MapCokParBasCubugu ties a list of main frames to TrusGeneralChord groups, MapCapraz groups the
 * MapFrame entries kolI, kolJ, AnaKiris, BagKiris and Caprazlar under a Tipler shape, and
 * MapAksSistem keeps a list of MapCapraz with the Cols and Kirs frame lists and a direction. Each
 * of the three has a static Generate taking a DesignMap and overrides the Savable hooks OnSaving,
 * ObjectCreated and ObjectSaved. Frame and chord references sit in fields marked NonSerialized,
 * beside unmarked int arrays such as Save, SaveFrmAlt, SaveColId and SaveKirId. Of the bodies
 * shown, LinkedTrussGrupNodes intersects the analysis nodes of a frame with those of its truss
 * chords, and YonX picks the axis from the stored Dir.
 */
using Genel;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace KesitHesap
{
    public static partial class MapSpecialCalc
    {
        public partial class MapCokParBasCubugu : Savable
        {
            /// <summary>
            /// Collects the analysis nodes of the first main frame that are also nodes of the
            /// chords of the truss that owns the frame. The result is empty when none of them lie
            /// on a chord, or the frame belongs to no truss or has no analysis yet. The HashSet
            /// drops any node listed twice.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal HashSet<NodeFE> LinkedTrussGrupNodes()
            {
                // Only the first frame is used.
                var Cubuk = MainFrames[0];
                // MainFrames must be set and hold at least one frame, or the indexing above
                // throws. The set is made before the early return, so both early cases hand back
                // an empty set rather than null.
                var nds = new HashSet<NodeFE>();
                // A frame with no Structure gives a null fe through the null-conditional, which
                // the next line treats like a structure that has no analysis model yet.
                var fe = Cubuk.Structure?.LastFEyapı;
                // The pattern both tests the owning group and binds it as trss; a frame whose
                // ParentGroup is another group type or null leaves the method here.
                if (!(Cubuk.ParentGroup is ZENTEZO.Structures.StructureGroups.Truses.Truss trss) || fe == null) return nds;
                // Collects the nodes of every FrameFE in the model whose PhysicalElement is f, so
                // a frame meshed into elements n1-n2 and n2-n3 yields n1, n2, n2, n3; the repeated
                // n2 is harmless because both consumers are sets. Each call runs GetElementsAll
                // again, so the next line scans the whole model once per chord beam.
                IEnumerable<NodeFE> FeNodes(Frame f) => fe.GetElementsAll().OfType<FrameFE>().Where(e => e.PhysicalElement == f).SelectMany(e => e.Nodes);
                // Chord nodes go into a HashSet so each Contains below is a constant-time lookup
                // rather than a scan over a node list.
                var chrdnds = new HashSet<NodeFE>(trss.GetAllChordBeams().SelectMany(FeNodes));
                // Keeps only the nodes that appear in both sets, in the order the frame's nodes
                // are visited.
                foreach (var nd in FeNodes(Cubuk))
                {
                    // Worked case: with frame nodes n1, n2, n3 and chord nodes n1, n3, n7, only n1
                    // and n3 pass; n2 is not on a chord, and n7 is not on the frame, so neither
                    // enters the result.
                    if (chrdnds.Contains(nd))
                    {
                        nds.Add(nd);
                    }
                }
                return nds;
            }

            /// <summary>
            /// The chord group arrays and MainFrames below are marked NonSerialized, unlike the
            /// Save jagged array; LinkedTrussGrupNodes reads MainFrames directly, so the live
            /// object needs it filled.
            /// </summary>
            [NonSerialized]
            internal TrusGeneralChord[] GrupAx2;
            [NonSerialized]
            internal TrusGeneralChord[] GrupAx3;
            [NonSerialized]
            internal TrusGeneralChord[] GrpOthr;
            [NonSerialized]
            internal Frame[] MainFrames;
            int[][] Save;
            byte ozellik = 0;
            /// <summary>
            /// SpanLength, d_DiagUzn, Adia, Aver, BraceLength and both heights start at -1, as do
            /// the chord inertias and lengths further down.
            /// </summary>
            public double SpanLength = -1;
            public double d_DiagUzn = -1;
            public double Adia = -1;
            public double Aver = -1;
            public double BraceLength = -1;
            public double Height2 = -1;
            public double Height3 = -1;
            /// <summary>
            /// The two section moduli start at 1 rather than -1.
            /// </summary>
            public double SectionModulus2 = 1;
            public double SectionModulus3 = 1;
            /// <summary>
            /// Ieff2 and Ieff3 start at 1e-10, the same value as NotCalculated, so a comparison
            /// with that constant holds for a freshly made object.
            /// </summary>
            public double Ieff2 = 1e-10;
            public double Ieff3 = 1e-10;
            public double ChordInertia2 = -1;
            public double ChordInertia3 = -1;
            public double ChordLength2 = -1;
            public double ChordLength3 = -1;

            /// <summary>
            /// Both group types start as Unknown, the first member of HesapTip.
            /// </summary>
            public HesapTip GrpTip2 = HesapTip.Unknown, GrpTip3 = HesapTip.Unknown;
            /// <summary>
            /// Being const, it is fixed into each use at compile time and is not an instance field
            /// of saved objects.
            /// </summary>
            internal const double NotCalculated = 1e-10;

            public DesignMap.MapFrame.DesignOut.SonucYonet Sonuc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MapCokParBasCubugu(List<TrusGeneralChord> Gruplar, List<Frame> mainframes)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double LBurkBoy()
            {
                return 0;
            }

            public int Count2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }
            public int Count3 { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

            public bool AraElemanTasarTipYanlis
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            public bool AraElemanAzNoktaBag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }

            public bool Ortagonel { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

            /// <summary>
            /// İki yöndeki mesnetlere göre E formülünü kullanırken kullanacağımız N_cr değerleri
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 NormalForceRatio23()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 MedMultip23(double Ned)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double ComputeEccentricity()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool CheckM2() { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool CheckM3() { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Valid() { return true; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnSaving()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectCreated()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectSaved()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Generate(DesignMap desmap)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static MapCokParBasCubugu Karsilik(DesignMap desmap, DesignMap.MapFrame mpfrm)
            {
                return null;
            }
            /// <summary>
            /// Values for GrpTip2 and GrpTip3; Unknown comes first, so default(HesapTip) is Unknown
            /// as well.
            /// </summary>
            public enum HesapTip { Unknown, NotExist, Diag, DiagVert, Diag05Vert, Vert }
        }

        public class MapCapraz : Savable
        {
            /// <summary>
            /// Its type is the Tipler enum declared further down, whose first member Diyagonel is
            /// also the value of an unset field.
            /// </summary>
            public Tipler Tip;
            [NonSerialized]
            KapasiteHesap _kap;
            public KapasiteHesap Kap
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return null; }
            }

            public bool DisMerkezli
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
            }

            public bool KolonaBagliBagKirisi
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
            }

            /// <summary>
            /// These MapFrame references, arrays and the list are not marked NonSerialized, unlike
            /// the Frame fields ColAltI through CapAltToJ that follow.
            /// </summary>
            public DesignMap.MapFrame kolI;
            public DesignMap.MapFrame kolJ;
            public DesignMap.MapFrame[] AnaKiris;
            public DesignMap.MapFrame[] BagKiris;
            public List<DesignMap.MapFrame> Caprazlar;

            [NonSerialized]
            public Frame ColAltI;
            [NonSerialized]
            public Frame ColAltJ;

            [NonSerialized]
            public Frame CapAltToI;
            [NonSerialized]
            public Frame CapAltToJ;

            int[] SaveFrmAlt;

            /// <summary>
            /// Node Dikilecek Kesit 0..1 manasının yakınlık oranı
            /// </summary>
            static float NdKesYakinOran = 1f;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MapCapraz(Tipler Tip, DesignMap.MapFrame[] AnaKiris, DesignMap.MapFrame[] BagKiris, DesignMap.MapFrame kolI, DesignMap.MapFrame kolJ, List<DesignMap.MapFrame> cprzUstBag)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnSaving()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectSaved()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectCreated()
            {
            }

            public string TipIsim
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Generate(DesignMap desmap)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void CaprazCubuguEkle(DesignMap.MapFrame.Assambly assm, Frame CaprazFrm, NodeSt[] CnnNodeCapraz, List<Frame> SkipFrame, List<DesignMap.MapFrame> caprazlar, List<NodeSt> KabulNode, NodeSt[] CnnNodeAssm, DesignMap.MapFrame[] KolonCaprazBagli, bool CheckLinked, ref Vec2 DirCap, ref double IzdCap0, ref double IzdCap1, DesignMap desmap)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static NodeSt CaprazBirlNd(List<DesignMap.MapFrame> caprazlar, out Frame Cap0, out Frame Cap1)
            {
                Cap0 = default;
                Cap1 = default;
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static bool VSekliKabul(List<DesignMap.MapFrame> caprazlar)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static bool XSekliKabul(List<DesignMap.MapFrame> caprazlar)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static bool DNOnemliDestekElemaniVAR(NodeSt AraNd, Frame Cap0, Frame Cap1)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DrawBase SekilCiz(DrawBase kullan)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Aciklama(DocBase dbase, float BagKirKombCarpX_XDa, Bir b)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TDY2018DisMerk TDY2018DisMerkKuv(FrameCheck.FrameTasarSabit fcmbs, bool ForCapacityOnly)
            {
                return null;
            }

            /// <summary>
            /// Two members use the Greek letter Λ, which C# accepts in identifiers; code that looks
            /// members up by name must match that character exactly.
            /// </summary>
            public enum Tipler
            {
                Diyagonel, XCapraz, ΛCapraz, VCapraz, KCapraz, eksDiyagonel, eksΛ, eksVCapraz
            }

            public class KapasiteHesap
            {
                public float KapCarp;
                internal CombEk depKullan;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal KapasiteHesap(MapCapraz cap)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal CombEk BagKirPlastYukl(float CarpanXXXDa)
                {
                    return default;
                }
            }

            public class TDY2018DisMerk
            {
                internal double BagKirisE;

                internal double ReducedPr;
                internal double ReducedPy;
                internal double PrPy;

                internal double WebArea;
                internal double W2_BK;

                internal double VnVe { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

                internal double ShearPositive;

                internal double Mp_BKOrj;
                internal double Mp_BK;

                internal double ShearNegative;

                internal double VMax;
                internal double ResistanceFactor;

                internal double GKBag;

                internal double HeightI;
                internal double LAciklik;
                internal double DeltaI;
                internal double RUsed;

                internal double ThetaP;
                internal double GammaP;

                internal double GammaSinir;

                internal DesignMap.MapFrame BagKir;
                internal CombEk cmbBag;
                internal bool BagDonIkiyeBol;

                internal bool Uygun { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

                internal bool UygunYSBag;
                internal bool UygunIKesitBag;

                /// <summary>
                /// GammaPUygun is the only bool field here given a start value; it begins true,
                /// while UygunYSBag, UygunIKesitBag and BagDonIkiyeBol begin false.
                /// </summary>
                internal bool GammaPUygun = true;

                List<KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt> AllResultsBagKir;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal TDY2018DisMerk(MapCapraz Capr, FrameCheck.FrameTasarSabit fcmbs, bool ForCapacityOnly)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal float YuklemeBuyutmeCarpani(CombEk cmb, CaseDirection Yon)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void CiktiOlustur(DocBase dbase)
                {
                }
            }
        }

        public class MapAksSistem : Savable
        {
            /// <summary>
            /// Holds MapCapraz objects themselves rather than MapFrame entries, and is not marked
            /// NonSerialized.
            /// </summary>
            public List<MapCapraz> Caprazlar;

            /// <summary>
            /// Cols and Kirs are marked NonSerialized, while the int arrays SaveColId and SaveKirId
            /// below are not.
            /// </summary>
            [NonSerialized]
            public List<Frame> Cols;
            [NonSerialized]
            public List<Frame> Kirs;

            int[] SaveColId;
            int[] SaveKirId;

            /// <summary>
            /// Bir elemana olan uzaklık Yuzde hesaplanırken katsayı olarak kullanılır
            /// </summary>
            const double ChkUzak = 1.0;

            byte ozellik = 0;
            public bool KenarAks { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MapAksSistem(MapCapraz ilkcap, Vec2 Dir, Vec2 Dik, Vec2 Loc)
            {
                // Dir is the only constructor argument stored, and YonX is recomputed from it on
                // each read.
                this.Dir = Dir;
            }

            /// <summary>
            /// YonX compares the absolute components of Dir: for (3, 4) it is false, for (1, -1)
            /// the tie counts as X and it is true, and for a zero vector it is also true.
            /// </summary>
            Vec2 Dir;
            /// <summary>
            /// The axis system runs along the global X direction rather than Y.
            /// </summary>
            public bool YonX => System.Math.Abs(Dir.x) >= System.Math.Abs(Dir.y);

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void SelectMembers(Dictionary<Frame, Vec2[]> ColKabul, Dictionary<Frame, Vec2[]> KirKabul)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnSaving()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectSaved()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectCreated()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AfterLoadFile(DesignMap dmap)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Generate(DesignMap dmap)
            {
            }
        }
    }
}
