/*
 * Declares the types for a solid-weld connection and a serializable base for grouping connections
 * of the same design. SolidWeldConnection extends ConnectionGeneral and nests weld pieces
 * (Kaynak3d), a weld surface (KaynakHesapYuzey) and DuzlemSistemi. DuzlemSistemi keeps a list of
 * Duzlem planes around one main Frame, and each plane holds FrmBilgi records for the main member
 * and the members joined to it from the side. Outcomes go into DuzlemSistemi.Result, whose Hsp14
 * flags pair each check with a failure bit. AyniTasarimBase holds force groups (KuvvetGrup) with
 * summed force fields, plus Savable save and load hooks.
 */
using Genel;
using Genel.MyM;
using KesitHesap.Conn.Temp;
using nDocument;
using static nDocument.DocObject;
using System;
using System.Collections.Generic;
using STA;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using static KesitHesap.Conn.Temp.ForceTransFrame.KaynakTrans;
using fe = KesitHesap.Conn.FEModels;

namespace KesitHesap.Conn
    {
    class SolidWeldConnection : ConnectionGeneral
    {
        /// <summary>
        /// Passes the connection detail and the precomputed data straight to ConnectionGeneral and
        /// adds no state of its own, so any setup of this class is done later, on fields such as
        /// ob.
        /// </summary>
        internal SolidWeldConnection(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        /// <summary>
        /// Extends OnemliBilgiler with a few weld figures. Aciklama and BaslikBuff are static and
        /// need no instance, while GovdeBuff overrides the base and is called per object.
        /// </summary>
        internal class GenWeldOB : Temp.TempBirlBase.OnemliBilgiler
            {
            /// <summary>
            /// Three single-precision values declared together, so each is held as a float even
            /// where double-precision geometry feeds it.
            /// </summary>
            internal float AxialForce, ThroatThickness, SingleWeldStress;
            /// <summary>
            /// Held in a byte, so it can only hold whole values from 0 to 255.
            /// </summary>
            internal byte HighStrengthRatio;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<String> Aciklama(Bir b)
                {
                return null;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string[] BaslikBuff()
                {
                return null;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override string[] GovdeBuff(Bir b)
                {
                return null;
                }
            }

        SolidWeldConnection.GenWeldOB ob;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Frames(DetailBase conn, out Frame FrmMain, out Frame[] FrmCut, out Frame[] FrmAll)
            {
            FrmMain = null;
            FrmCut = null;
            FrmAll = null;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(ConnectionGeneral.PreCalcData PreCalc, DocBase dbase)
            {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, Table tab, ref int SatKul)
            {
            return null;
            }

        /// <summary>
        /// A single weld piece: its length, its angle and the WeldBase it belongs to. Len and Angle
        /// are doubles, so they keep full precision from the Vector3d geometry.
        /// </summary>
        internal class Kaynak3d
            {
            internal double Len;
            internal double Angle;
            internal WeldBase wbase;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Kaynak3d(Vector3d p0, Vector3d p1, double angle, WeldBase wbase)
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<SolidWeldConnection.Kaynak3d> Welds(WeldBase wbase)
                {
                return null;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
                {
                return null;
                }
            }

        /// <summary>
        /// A weld surface built from a plane, a force point and a list of weld pieces. It keeps a
        /// total area (TopAlan) and a ratio field (GerceklesOrani).
        /// </summary>
        internal class KaynakHesapYuzey
            {
            internal double TopAlan;
            internal double GerceklesOrani;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KaynakHesapYuzey(Genel.Plane Plane, Vec3 ForcePoint, List<SolidWeldConnection.Kaynak3d> kaynaklar, double GercekAlan, params Frame[] FramesForAxisSelection)
                {
                }

            /// <summary>
            /// Read-only: there is no setter, so the view direction can't be assigned from outside.
            /// </summary>
            internal Vec3 Look
                {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default(Vec3); }
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 ConvVec(Vec3 vec)
                {
                return default(Vec2);
                }
            }

        /// <summary>
        /// Holds the Duzlem planes found around one main Frame. The constructor is private, so only
        /// code inside this class can create an instance, and KarsilikBul is the static member
        /// shown returning one.
        /// </summary>
        internal class DuzlemSistemi
            {
            /// <summary>
            /// Private list of planes and the main frame, shared by RunChecks, KonstHata and the
            /// output methods of this class.
            /// </summary>
            List<Duzlem> Duzlemler;
            Frame Main;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private DuzlemSistemi(Frame Main,NodeSt NodeUse)
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool YanCubukEkle(Frame Main, Frame[] YandanBagliCbuk)
                {
                return true;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
                {
                return null;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ValidSection(Frame Main)
                {
                return true;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DuzlemSistemi KarsilikBul(DetailBase cnnFind)
                {
                return null;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Result RunChecks(PreCalcData PreCalc)
                {
                return null;
                }

            /// <summary>
            /// Both limits are cosines, with degrees turned to radians by π/180 because Math.Cos
            /// takes radians: cos 30° ≈ 0.866 and cos 75° ≈ 0.259. Cosine falls as the angle grows,
            /// so the 30° value is the larger of the two.
            /// </summary>
            private static double IzdMax30derecekontrol=Math.Cos(30*(Math.PI/180.0));
            private static double IzdMax75derecekontrol = Math.Cos(75 * (Math.PI / 180.0));

            /// <summary>
            /// GeometriKuruldu starts as false, the C# default for a bool field, until code in this
            /// class sets it.
            /// </summary>
            private bool GeometriKuruldu;
            private float MainStartGpUzak;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool KonstHata()
                {
                return true;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CiktiOlus(DocBase dbase, Result res)
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void CiktiOlus_U(EquationSystem.Main eq, float U = 0)
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DrawFrm(Duzlem.FrmBilgi frm, Vec2 Ana2d,PoligonChecks chk, Duzlem duzl,DrawBase drw)
                {
                }

            /// <summary>
            /// One plane around the main member. It holds the main member's FrmBilgi and the list
            /// of side-connected members, along with its connection type, gap and eccentricity.
            /// </summary>
            internal class Duzlem
                {
                public override string ToString()
                    {
                    return null;
                    }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool MomentAktaran()
                    {
                    return true;
                    }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal string DebugName()
                    {
                    return null;
                    }

                internal List<FrmBilgi> YandanBagli;
                internal FrmBilgi Main;

                /// <summary>
                /// The float nearest to π, kept as a float constant so float arithmetic here needs
                /// no cast from Math.PI.
                /// </summary>
                internal const float PI = 3.1415927f;
                /// <summary>
                /// Two constants of equal size and opposite sign, +0.02 and -0.02.
                /// </summary>
                internal const double AraVar = 0.02, AraVarN = -0.02;

                /// <summary>
                /// Starts as BirlesimTip.Unknown, because Unknown is the first member (value 0) and
                /// so the default of the enum.
                /// </summary>
                internal BirlesimTip Tip;
                /// <summary>
                /// Kept as doubles, unlike βef14_2_24 below, which is a float.
                /// </summary>
                internal double GapDistance, EccentricityOffset;
                internal float βef14_2_24;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Duzlem(Frame AnaBoruKutu, Vector3d Look, Vector3d MainVecInPlane, Vector3d AnaNokta)
                    {
                    }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal float BaslNarin_γ()
                    {
                    return default(float);
                    }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Vec2 DuzlDikPos()
                    {
                    return default(Vec2);
                    }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal string TipStr()
                    {
                    return null;
                    }

                /// <summary>
                /// Data for one member in a plane: the frame, width, depth-to-height value, an int
                /// percentage field (OvYuzde), section kind, role, error bits and thickness.
                /// </summary>
                internal class FrmBilgi
                    {
                    internal Frame frm;
                    internal float Width, DepthToHeight;
                    /// <summary>
                    /// An int, so it holds whole values only.
                    /// </summary>
                    internal int OvYuzde;
                    internal KesTip Kes;
                    internal ElmTip Elm;
                    /// <summary>
                    /// A Hatalar flag set, so one member can carry several errors at once; it is
                    /// Yok (0) when none is set.
                    /// </summary>
                    internal Hatalar Hata;
                    internal float Thickness;

                    /// <summary>
                    /// Private byte next to the three bool properties below. Its value can only be
                    /// changed through code in this class.
                    /// </summary>
                    byte ozellik;
                    internal bool SolUcBirlesimi 
                        { [MethodImpl(MethodImplOptions.NoInlining)]
                        get { return true; }[MethodImpl(MethodImplOptions.NoInlining)]
                        set { } }
                    internal bool DisCubuk 
                        { [MethodImpl(MethodImplOptions.NoInlining)]
                        get { return true; }[MethodImpl(MethodImplOptions.NoInlining)]
                        set { } }
                    internal bool Eksen2BakisYonu 
                        { [MethodImpl(MethodImplOptions.NoInlining)]
                        get { return true; }[MethodImpl(MethodImplOptions.NoInlining)]
                        set { } }

                    /// <summary>
                    /// Float property with both getter and setter, separate from the plain
                    /// Thickness field above.
                    /// </summary>
                    internal float FullThickness 
                        { [MethodImpl(MethodImplOptions.NoInlining)]
                        get { return default(float); } [MethodImpl(MethodImplOptions.NoInlining)]
                        set { } }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal FrmBilgi(Frame frm, Duzlem duzl, int YanCubukDurum, Vector3d Ax1, Vector3d Ax2, Vector3d Ax3)
                        {
                        }
                    public override string ToString()
                        {
                        return null;
                        }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal float FyMPa()
                        {
                        return default(float);
                        }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal float GenislOran_β(Duzlem duzl)
                        {
                        return default(float);
                        }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal double BearingLength(Duzlem duzl)
                        {
                        return default(double);
                        }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal double YukEtkime_η(Duzlem duzl)
                        {
                        return default(double);
                        }

                    /// <summary>
                    /// Each member is a distinct bit, so errors combine with |. For example,
                    /// Derece30 | Malz is 1 | 4 = 5, and (Hata &amp; Malz) != 0 tests for one of
                    /// them. The highest value is 1&lt;&lt;12, so it fits the default int base.
                    /// </summary>
                    [Flags]
                    internal enum Hatalar
                        {
                        Yok = 0,
                        Derece30 = 1 << 0,
                        DtBoru = 1 << 1,
                        Malz = 1 << 2,
                        BbBorHbB = 1 << 3,
                        DbD = 1 << 4,
                        HtKutu = 1 << 5,
                        e_D = 1 << 6,
                        Diger =1<<7,
                        Ov=1<<8,
                        H_B=1<<9,
                        BbBorHbH=1<<10,
                        GeomKont=1<<11,
                        Derece90Yakin=1<<12
                        }

                    /// <summary>
                    /// Three section kinds: Boru, Kutu and Diger. Boru (value 0) is the default.
                    /// </summary>
                    internal enum KesTip
                        {
                        Boru, Kutu, Diger
                        }

                    /// <summary>
                    /// Role of the member in the plane: Ana, Pos or Neg, with Ana (value 0) as the
                    /// default.
                    /// </summary>
                    internal enum ElmTip
                        {
                        Ana,Pos,Neg
                        }

                    /// <summary>
                    /// Per-member figures. It keeps private references to the side member (yan) and
                    /// the main member's FrmBilgi, plus float fields for yield, factors, sin θ and
                    /// axis projections.
                    /// </summary>
                    internal class FrmMukHesap
                        {
                        FrmBilgi yan,main;

                        internal float FyYanMPa;
                        internal float FcAg;
                        internal float FcWe2;
                        internal float FcWe3;
                        internal float Sinθ;
                        /// <summary>
                        /// Projections of the member's local axis 2 and axis 3 onto the in-plane
                        /// and look directions of the plane, two floats each.
                        /// </summary>
                        internal float  Ax2toDuzlIc, Ax2toDuzlLook;
                        internal float  Ax3toDuzlIc, Ax3toDuzlLook;

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal FrmMukHesap(FrmBilgi yan, Duzlem duzl)
                            {
                            }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal float MDuzlemIciAbs(Tesir t)
                            {
                            return default(float);
                            }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal float MDuzlemDisiAbs(Tesir t)
                            {
                            return default(float);
                            }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal float ComputeUtilization(Tesir t)
                            {
                            return default(float);
                            }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal static float ComputeUtilization(Tesir t, ref float FcAg, ref float FcWe2, ref float FcWe3)
                            {
                            return default(float);
                            }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal static float Qf_14_1_5(Tesir t, float U) { return default(float); }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal static float Qf_14_1_16(Tesir t, float U, float β)
                            {
                            return default(float);
                            }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal static float Qf_14_2_23(Tesir t, float U, float βef)
                            {
                            return default(float);
                            }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal static float Qg_14_2_6(float γ, double g, float t)
                            {
                            return default(float);
                            }
                        }
                    }

                /// <summary>
                /// Unknown comes first so that an unassigned BirlesimTip reads as Unknown rather
                /// than as one of Y, T, Kara, Kovr or X.
                /// </summary>
                internal enum BirlesimTip
                    {
                    Unknown, Y, T, Kara,Kovr,X
                    }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void GeometriKur(Dictionary<Frame, CombEk> BasincVar)
                    {
                    }
                }

            /// <summary>
            /// Collects the outcome for one main member. It holds a float factor, parallel lists of
            /// side-member records, force rows and Hsp14 bits, the combinations, and per-frame
            /// force arrays.
            /// </summary>
            internal class Result
                {
                internal float GuvenlikKatsayisi;
                internal List<Duzlem.FrmBilgi> SideFrmInfos;
                /// <summary>
                /// Each row is an object[], so its entries have no fixed type and readers must cast
                /// them.
                /// </summary>
                internal List<object[]> SideForceData;
                internal List<Hsp14> SideHspBits;
                internal CombHolder Combs;
                internal Dictionary<Frame, CombEk> BasincVar;
                internal Dictionary<Frame, Tesir[]> ElemanCmbKuvv;
                /// <summary>
                /// An int error field, separate from the Hsp14 bits in SideHspBits.
                /// </summary>
                internal int Hata;

                [Flags]
                internal enum Hsp14 : long
                    {
                    Yok=0,
                    Pn2_1=1L<<0,
                    Pn2_1Hata = 1L << 1,
                    Pn2_234 = 1L << 2,
                    Pn2_234Hata = 1L << 3,

                    Mn3_1=1L<<4,Mn3_1Hata = 1L << 5,
                    Mn3_2=1L<<6,Mn3_2Hata=1L<<7,

                    Mn3_3=1L << 8,
                    Mn3_3Hata=1L<<9,
                    Mn3_4=1L<<10,
                    Mn3_4Hata=1L<<11,
                    Mn3_5=1L<<12,
                    Mn3_5Hata=1L<<13,
                    Pn2_7=1L<<14,
                    Pn2_7Hata=1L<<15,
                    Pn2_8=1L<<16,
                    Pn2_8Hata=1L<<17,
                    Pn2_9=1L<<18,
                    Pn2_9Hata=1L<<19,
                    Pn2_10=1L<<20,
                    Pn2_10Hata=1L<<21,
                    Pn2_11=1L<<22,
                    Pn2_11Hata=1L<<23,
                    Pn2_12=1L<<24,
                    Pn2_12Hata=1L<<25,
                    Pn2_14=1L<<26,
                    Pn2_14Hata=1L<<27,
                    Pn2_15=1L<<28,
                    Pn2_15Hata=1L<<29,
                    Pn2_16=1L<<30,
                    Pn2_16Hata=1L<<31,
                    Pn2_17=1L<<32,
                    Pn2_17Hata=1L<<33,
                    Mn3_6=1L<<34,
                    Mn3_6Hata=1L<<35,
                    Mn3_7=1L<<36,
                    Mn3_7Hata=1L<<37,
                    Mn3_8=1L<<38,
                    Mn3_8Hata=1L<<39,
                    Mn3_9=1L<<40,
                    Mn3_9Hata=1L<<41,
                    Mn3_10=1L<<42,
                    Mn3_10Hata=1L<<43,
                    Mn3_11=1L<<44,
                    Mn3_11Hata=1L<<45,
                    Mn3_12=1L<<46,
                    Mn3_12Hata=1L<<47,
                    Mn3_13=1L<<48,
                    Mn3_13Hata=1L<<49,
                    }
                /// <summary>
                /// A float constant of -1, private to Result.
                /// </summary>
                const float BalangicNormalKuvvCarpani=-1;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Result(Frame Main, List<Duzlem> Duzlemler,Vector3d AnaNokta)
                    {
                    }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void GKGuncelle(float GKHesap)
                    {
                    }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void GKGuncelle(CombEk olms, Duzlem.FrmBilgi yan, Hsp14 hata)
                    {
                    }
                
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void UQfBul(List<Duzlem> duzlHeps, NodeSt NodeUse, float MainStartGpUzak)
                    {
                    }
                }
            }

        /// <summary>
        /// Per intermediate member: the frame, the weld properties, a result holder for the
        /// combinations and its list of weld pieces. The extra WeldSection list is taken only as a
        /// constructor argument.
        /// </summary>
        class AraCubuklar
            {
            internal Frame Frm;
            internal WeldMechanics kayMekOz;
            internal CombEk.ResultHolder res;
            internal List<Kaynak3d> kaynakFrm;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AraCubuklar(Frame frm, WeldMechanics kayMekOz, CombEk.ResultHolder resultHolder,List<Kaynak3d> kaynakFrm,List<WeldSection> Ozel)
                {
                }
            }
        }
    /// <summary>
    /// Savable base for connections grouped as the same design. Sablon and Grup are marked
    /// NonSerialized, while the two bool fields carry no such mark.
    /// </summary>
    public class AyniTasarimBase : ZENTEZO.Serialization.Savable
        {
        [NonSerialized]
        internal fe.FESablon Sablon;
        internal bool DaireselEleman,DaireselGuseli;

        [NonSerialized]
        internal List<IConnectionAyniTasar> Grup;

        /// <summary>
        /// Savable wrapper around one frame. StaFrame is marked NonSerialized, while the private
        /// SaveDesNo int sits alongside the OnSaving and ObjectCreated hooks.
        /// </summary>
        public class FroceFrame : ZENTEZO.Serialization.Savable
            {
            [NonSerialized]
            internal Frame StaFrame;
            internal bool CubukBas;
            int SaveDesNo;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FroceFrame(Frame StaFrame, DetailBase cnn, Vector3d ModelXInSpace, Vector3d ModelYInSpace, Vector3d ModelZInSpace)
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnSaving()
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectCreated()
                {
                }
            }

        /// <summary>
        /// One force group. It holds the combination, separate totals for negative and positive
        /// axial force, moment and shear totals, the frames and their end forces, and capacity
        /// fields for profile, concrete, bolt and plates.
        /// </summary>
        internal class KuvvetGrup
            {
            internal CombEk Komb;
            internal double KarsGerKrit;
            internal double NNegatifTop ;
            internal double NPozitifTop;
            internal double M2Top;
            internal double M3Top;
            internal double V2Top;
            internal double V3Top;
            internal double VKiyas;
            internal FroceFrame[] ForceFrames;
            internal Tesir[] FrameCombEndForce;
            /// <summary>
            /// Private backing value beside the read-only NTop property below.
            /// </summary>
            private double ntop;
            internal double ProfilAkmaDayanim;
            internal double BetonDay;
            internal Temp.BulonDayanim bulday;
            /// <summary>
            /// Four LevhaDayanim values declared together, each a separate field.
            /// </summary>
            internal Temp.LevhaDayanim LevDay, KolDay, GusDay,KirDay;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KuvvetGrup()
                {
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Tesir FrameCombEndForceOnModel(int FrameNo)
                {
                return null;
                }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
                {
                return null;
                }

            internal List<SonluEleman.LoadCase> CheckCases
                {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return new List<SonluEleman.LoadCase>(); }
                }

            internal Vector3d Axis2
                {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default(Vector3d); }
                }

            internal Vector3d Axis3
                {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default(Vector3d); }
                }

            internal double NTop
                {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return 0; }
                }
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AyniTasarimBase()
            {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(String tr)
            {
            return null;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(String tr, String en)
            {
            return null;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool AyniGrupKullan(IConnectionAyniTasar karsilastir)
            {
            return true;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssignLoadsToDesign()
            {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<KuvvetGrup> KuvvetAta()
            {
            return null;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual fe.FESablon.SablonSonuc BirlesimCoz()
            {
            return null;
            }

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
        protected static bool FEModelAyni(SonluEleman.FEModel m1, SonluEleman.FEModel m2)
            {
            return true;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckMembers(SonluEleman.Solid solI, SonluEleman.Solid solJ)
            {
            return true;
            }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckMembers(SonluEleman.Shell shlI, SonluEleman.Shell shlJ)
            {
            return true;
            }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckMembers(SonluEleman.IFrame frmI, SonluEleman.IFrame frmJ)
            {
            return true;
            }


        /// <summary>
        /// Three private lists, one per connection design type, each typed to a single class.
        /// </summary>
        private List<ConnectionAlin2OngermeliAT> SaveGrupConnectionAlin2Ongermeli;
        private List<ConnectionCFAT> SaveGrupConnectionCFAll;
        private List<CutWeldConnectionAT> SaveGrupCutWeldConnection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CiktiHazirla(DocBase dbase, bool once)
            {
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
            {
            return null;
            }
        }
    }
