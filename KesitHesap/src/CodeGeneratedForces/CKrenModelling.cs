/*
 * Declares load-generating types for a Structure: the abstract Savable YonetmelikYukleri with two
 * static hooks, and KrenYuklemeleri, which adds itself to the structure's FiniteElementLoads list
 * when constructed and keeps a list of KrenHesap objects. Each KrenHesap pairs a KrenBilgi (rail
 * KrenRay, per-wheel TekerYukBilgisi, KrenYonetmelik rule set) with AciklikBilgi spans, KrenYer
 * positions and static load cases. Design overloads take a ResultPnt or a Frame and return load
 * cases keyed by KrenLCHolder, whose CaseReason entries carry one FReason extreme of N, V2, V3, M2
 * or M3. Frame links live in NonSerialized fields beside int-array SaveID fields. EC_EHF and
 * AutomaticLoadSeismic3 are separate small holders.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Cranes;
using Genel;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics;
using KesitHesap;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using nDocument;
using ResultPnt = KesitHesap.KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt;

namespace CodeGeneratedForces
{
    /// <summary>
    /// Subclasses are Savable; the two static hooks take a Structure and a Solver respectively, and
    /// neither can be overridden by subclasses because C# static members are not virtual.
    /// </summary>
    public abstract class YonetmelikYukleri : Savable
    {
        public static void SonleElemanKurulmadanOnce(Structure Yapi)
        {

        }
        public static List<YonetmelikYukleri> ModBulunduktanSonra(ZENTEZO.FiniteElements.Solvers.Solver solver)
        {
            return null;
        }

    }

    public class KrenYuklemeleri : YonetmelikYukleri
    {
        #region PublicVarlar
        /// <summary>
        /// Static, so these two library lists are shared by every KrenYuklemeleri instance in the
        /// process rather than held per object.
        /// </summary>
        private static List<KrenRay> RayKut;
        private static List<KrenBilgi> KrnKut;

        public List<KrenHesap> Krenler;

        /// <summary>
        /// Both Frame sets are marked NonSerialized, so serializers that honour the attribute skip
        /// them; the int arrays under SaveLoad carry no such mark.
        /// </summary>
        [NonSerialized]
        public HashSet<Frame> RayAltiKiris;
        [NonSerialized]
        public HashSet<Frame> KrenEtkiCubuk;




        #region SaveLoad

        private int[] SaveIDRayAltiKiris;
        private int[] SaveIDKrenEtkiCubuk;
        #endregion SaveLoad

        #endregion
        #region PublicFonk
        public static List<KrenRay> RayKutuphane { get { return null; } }
        public static List<KrenBilgi> KrenKutuphane { get { return null; } }

        /// <summary>
        /// Each instance puts itself on Yapi.LoadManager.FiniteElementLoads at once, so
        /// constructing two adds two entries, and a null Yapi throws NullReferenceException before
        /// anything is registered.
        /// </summary>
        internal KrenYuklemeleri(Structure Yapi)
        {
            Yapi.LoadManager.FiniteElementLoads.Add(this);

        }

        #endregion
        #region Overrides
        protected override void OnSaving()
        {
        }

        protected override void ObjectSaved()
        {
        }

        protected override void ObjectCreated()
        {
        }
        #endregion
        #region TasarimMethodlari
        /// <summary>
        /// Both Design overloads take an FReason value and return load cases keyed by KrenLCHolder;
        /// the Frame overload also takes StrtGpUzak by ref, so the callee may change the caller's
        /// variable.
        /// </summary>
        internal Dictionary<KrenHesap.KrenLCHolder, LoadCase> Design(ResultPnt nok, KrenHesap.KrenLCHolder.CaseReason.FReason res)
        {
            return null;
        }
        internal Dictionary<KrenHesap.KrenLCHolder, LoadCase> Design(Frame frm, ref float StrtGpUzak, KrenHesap.KrenLCHolder.CaseReason.FReason res)
        {
            return null;
        }

        internal KrenHesap KirisUstuKren(DesignMap.MapFrame mapfrm)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Holds one KrenBilgi entry: rail, span, capacity, wheel spacing behind TekerAralik,
        /// per-wheel TekerYuk records and a KrenYonetmelik in KYonet whose virtual MVCarpKrenYuk
        /// means the stored subclass decides the result.
        /// </summary>
        public class KrenBilgi : Savable
        {

            public KrenRay Ray;
            public float KopruAciklik;
            public float KrenKapasite;
            public string Tanim;
            float[] tekerara;
            public bool EkBurulmaYukuGir;
            public bool YanalVur;
            public float[] TekerAralik
            {
                get
                {
                    return null;
                }
                set { }
            }
            public TekerYukBilgisi[] TekerYuk;
            public bool YerdenKumanda { get { return true; } set { } }
            public KrenYonetmelik KYonet;
            public double S_Skewing;
            public double Hb1_TamponKren;
            byte ozellik;

            #region PublicFonk
            public RayBaglantiSekli Baglanti { get { return default(RayBaglantiSekli); } set { } }

            public float ToplamTekerKuv()
            {
                return 0;
            }
            public float YukReaksOran() { return 0; }
            public float AnaAksYukOran() { return 0; }
            /// <summary>
            /// One constructor takes a single wheel spacing plus R1R2Max and R1R2Min pairs; the
            /// other takes params float[] TekerAralik, so any number of spacings, including none,
            /// can be passed.
            /// </summary>
            internal KrenBilgi(string Tanim, float TekerAralik, float KopruAciklik, float KrenKapasite, Vec2f R1R2Max, Vec2f R1R2Min)
            { }
            internal KrenBilgi(string Tanim, float KopruAciklik, float KrenKapasite, params float[] TekerAralik)
            { }
            public KrenBilgi(string FromSave)
            { }

            public string SaveData()
            { return null; }
            #endregion PublicFonk
            internal void FrenKuvDagit(float KuvTekRay)
            { }

            #region Yonetmelikler
            /// <summary>
            /// Abstract base for rule sets; MVCarpKrenYuk and Ayni are virtual, so a subclass that
            /// does not override one inherits the base result.
            /// </summary>
            public abstract class KrenYonetmelik : Savable
            {
                public int YuzdeEllidenFazlaYuklemeSayisi = 0;
                public virtual Vec2f MVCarpKrenYuk(DocBase dbase, float YukReaksOran, float AnaAksYukOran)
                {
                    return default(Vec2f);
                }

                public virtual bool Ayni(KrenBilgi.KrenYonetmelik diger)
                {
                    return true;
                }
            }
            public class KrenDin120 : KrenYonetmelik
            {
                /// <summary>
                /// Both factors copy the Sabitler values when the object is created, so a later
                /// change in Sabitler does not reach existing KrenDin120 instances.
                /// </summary>
                public float Psi_DenkKats = Sabitler.Psi_Denk;
                public float Phi_VurmaKats = Sabitler.Phi_Vurma;
                public override Vec2f MVCarpKrenYuk(DocBase dbase, float YukReaksOran, float AnaAksYukOran)
                {

                    return default(Vec2f);
                }
                public override bool Ayni(KrenYonetmelik diger)
                {
                    return true;
                }
            }
            public class KrenEC13001 : KrenYonetmelik
            {
                /// <summary>
                /// Phi and GamPKren are per-instance arrays, while GamPYuk is static, so setting it
                /// changes that factor for every KrenEC13001 at once; it starts at 1.34.
                /// </summary>
                public float[] Phi;
                public float[] GamPKren;
                public static float GamPYuk = 1.34f;

                public override Vec2f MVCarpKrenYuk(DocBase dbase, float YukReaksOran, float AnaAksYukOran)
                {

                    return default(Vec2f);
                }
                public override bool Ayni(KrenYonetmelik diger)
                {
                    return true;
                }

            }
            #endregion Yonetmelikler

            /// <summary>
            /// Six values per wheel, a max and a min for each of the Dus, Fren and Yat groups; the
            /// constructor takes doubles while the fields are float.
            /// </summary>
            public class TekerYukBilgisi : Savable
            {
                public float DusMax;
                public float DusMin;
                public float FrenMax;
                public float FrenMin;
                public float YatMax;
                public float YatMin;

                public TekerYukBilgisi(double DusMax, double DusMin, double FrenMax, double FrenMin, double YatMax, double YatMin)
                {

                }
            }

            /// <summary>
            /// Backed by int, so TamBagli is 0, TamSerbest 1 and Elastometrik 2, and
            /// default(RayBaglantiSekli) is TamBagli.
            /// </summary>
            public enum RayBaglantiSekli : int
            {
                TamBagli,
                TamSerbest,
                Elastometrik
            }
        }

        /// <summary>
        /// Rail section record; the second constructor takes a string array with a start index
        /// Basla and a version ver, the same ver argument the static DatUzun takes.
        /// </summary>
        public class KrenRay : Savable
        {
            #region PublicVar
            public string Isim;
            public float Agirl_m;

            public float Alan;
            public float UltimateStrength;
            public float RayYuks;
            public float BaslGen;

            public float GovdeGen;
            public float TabanGen;
            public float SecondMomentOfArea;
            public float SecModBas;

            public float SecModTaban;
            #endregion PublicVar

            /// <summary>
            /// The three shares sum to 1: RayGovYuk = 1 - 0.3 - 0.1 = 0.6, fixed at compile time
            /// because all three are const, so changing either flange share changes it too.
            /// </summary>
            public const float RayAltBasYuk = 0.1F;
            public const float RayUstBasYuk = 0.3F;
            public const float RayGovYuk = 1F - RayUstBasYuk - RayAltBasYuk;


            #region PublicFonk
            public KrenRay(string Isim, float RayYuks, float Agirl_m, float Alan, float I2, float Fu, float BaslGen, float GovdeGen, float TabanGen, float SecModBas, float SecModTaban)
            { }
            public KrenRay(string[] dat, int Basla, int ver)
            { }

            public Vec2f[] RayCevre()
            {
                return null;
            }

            internal string RayKayit()
            { return null; }

            internal static int DatUzun(int ver)
            { return 0; }

            public KrenRay Kopya()
            { return null; }

            public override string ToString()
            {
                return null;
            }
            #endregion PublicFonk
        }

        /// <summary>
        /// Links a KrenBilgi to its spans in Acikliklar, a number and name, the frames it acts on,
        /// the static load cases exposed through KrenLCases and a KrenLCHolder through KrenLC.
        /// </summary>
        public class KrenHesap : Savable
        {
            public List<AciklikBilgi> Acikliklar;
            public int No;
            public string Name;
            public KrenBilgi KrenBilgisi;
            #region SaveLoad
            /// <summary>
            /// Three int arrays here and, below, three NonSerialized Frame arrays; only the int
            /// arrays are left for serializers that honour that attribute.
            /// </summary>
            int[] SaveIDBeamLeft;
            int[] SaveIDBeamRight;
            int[] SaveIDKrenTasarimCub;
            #endregion SaveLoad

            [NonSerialized]
            internal Frame[] KrenEtkiCubuk;

            [NonSerialized]
            internal Frame[] StaBeamLeft;

            [NonSerialized]
            internal Frame[] StaBeamRight;

            /// <summary>
            /// krenlcases is NonSerialized, as is krenlc below, so neither is kept by serializers
            /// that honour the attribute.
            /// </summary>
            [NonSerialized]
            LoadCaseStatic[] krenlcases;
            internal LoadCaseStatic[] KrenLCases
            {
                get { return null; }
            }

            internal float FaydaliYukTesirOrani;
            internal float KopruTesirOrani;
            internal float FaydaliYukTesirKatilim;
            internal float KopruTesirKatilim;
            [NonSerialized]
            KrenLCHolder krenlc;





            internal KrenLCHolder KrenLC
            {
                get { return null; }
            }

            internal KrenHesap(CranemakroBase kren, int No, Structure Yapi)
            {

            }

            #region Calculation
            /// <summary>
            /// Static, so its result can depend only on the Frame and the EkBurulmaYukuGir flag,
            /// the same flag KrenBilgi carries as a field.
            /// </summary>
            internal static double YanalEksantrisite(Frame KrenKir, bool EkBurulmaYukuGir)
            {
                return 0;
            }
            #endregion Calculation
            #region PublicFonk
            internal void MVCarpAcikla(DocBase dbase)
            { }

            /// <summary>
            /// All three results are out parameters, which C# requires to be assigned on every
            /// return path; the two dictionaries map each Frame to a Vec2.
            /// </summary>
            public void IzdHesapla(out List<double> IzdKullan,
                out Dictionary<Frame, Vec2> BeamLeft, out Dictionary<Frame, Vec2> BeamRight)
            {
                IzdKullan = null;
                BeamLeft = null;
                BeamRight = null;
            }
            #endregion
            #region OverridesLocal
            protected override void OnSaving()
            {
            }
            protected override void ObjectCreated()
            {
            }

            protected override void ObjectSaved()
            {
            }
            #endregion

            #region SubClasses
            /// <summary>
            /// A span bounded by IzBas and IzSon, with the KrenYer positions placed on it.
            /// </summary>
            public class AciklikBilgi : Savable
            {
                public double IzBas;
                public double IzSon;
                public KrenYer[] Yerler;

                internal AciklikBilgi(double IzBas, double IzSon)
                { }
            }
            /// <summary>
            /// Links back to its span through both AcikNo and Aciklik and to its KrenHesap through
            /// Kren, with Reason saying why it was chosen; LCaseLeft and LCaseRight are
            /// NonSerialized while the jagged SaveIDCases array is not.
            /// </summary>
            public class KrenYer : Savable
            {
                public double[] TekerIzd;
                public Reasons Reason;

                public int AcikNo;
                public int Tampon;
                public AciklikBilgi Aciklik = null;
                public KrenHesap Kren;
                [NonSerialized]
                public List<LoadCaseStatic> LCaseLeft;
                [NonSerialized]
                public List<LoadCaseStatic> LCaseRight;
                int[][] SaveIDCases;




                internal KrenYer(KrenHesap Kren, double[] TekerIzd, AciklikBilgi Aciklik, int AcikNo, Reasons Reason)
                {

                }


                #region PublicFonk





                /// <summary>
                /// The optional Bir argument defaults to null, so callers may omit it.
                /// </summary>
                public string KrenYerStr(Bir b = null)
                {
                    return null;
                }
                public string ReasonStr { get { return null; } }
                #endregion
                protected override void OnSaving()
                {
                }
                protected override void ObjectSaved()
                {

                }
                protected override void ObjectCreated()
                {

                }
                public override String ToString()
                {
                    return null;
                }
                #region SubClasses


                /// <summary>
                /// Default numbering applies, SpanStart 0 up to Other 4.
                /// </summary>
                public enum Reasons
                {
                    SpanStart,
                    SpanMid,
                    SpanEnd,
                    MaxSpanMom,
                    Other
                }
                #endregion
            }

            /// <summary>
            /// Unlike the classes around it, not Savable; it keeps per-Frame lists of FrmSonucHold
            /// and per-ResultPnt CaseReason arrays, and its two TasarCase overloads have the same
            /// ResultPnt and Frame-with-ref-StrtGpUzak shapes as the Design overloads of
            /// KrenYuklemeleri.
            /// </summary>
            public class KrenLCHolder
            {
                Dictionary<Frame, List<FrmSonucHold>> framecases;
                Dictionary<ResultPnt, CaseReason[]> nokcases;
                public KrenHesap kren;

                internal KrenLCHolder(KrenHesap kren)
                {

                }

                internal CaseReason[] TasarCase(ResultPnt nok)
                {
                    return null;
                }
                internal CaseReason[] TasarCase(Frame frm, ref float StrtGpUzak)
                {
                    return null;
                }



                #region PrivateFonks
                /// <summary>
                /// The ten ref LoadCase parameters are one max and one min for each of M2, M3, V2,
                /// V3 and N, matching the ten non-Yok FReason values; being ref, any of them may be
                /// reassigned for the caller.
                /// </summary>
                static CaseReason[] TasarCase_(ref float StrtGpUzak,
                    ref LoadCase lcMaxM2, ref LoadCase lcMaxM3, ref LoadCase lcMaxV2, ref LoadCase lcMaxV3, ref LoadCase lcMaxN,
                    ref LoadCase lcMinM2, ref LoadCase lcMinM3, ref LoadCase lcMinV2, ref LoadCase lcMinV3, ref LoadCase lcMinN)
                {
                    return null;
                }

                /// <summary>
                /// Takes one Tesir and one LoadCase plus the same ten LoadCase refs and ten
                /// matching double refs for the current Min and Max of each quantity, so repeated
                /// calls can work on one set of extremes kept by the caller.
                /// </summary>
                private static void TasarCase_(Tesir res, LoadCase lcase, ref LoadCase lcMaxM2, ref LoadCase lcMaxM3, ref LoadCase lcMaxV2, ref LoadCase lcMaxV3, ref LoadCase lcMaxN,
                    ref LoadCase lcMinM2, ref LoadCase lcMinM3, ref LoadCase lcMinV2, ref LoadCase lcMinV3, ref LoadCase lcMinN, ref double MinM2, ref double MinM3, ref double MinN, ref double MinV2, ref double MinV3, ref double MaxM2,
                    ref double MaxM3, ref double MaxN, ref double MaxV2, ref double MaxV3)
                {

                }
                #endregion PrivateFonks

                #region PublicFonk
                public string KrenPos()
                {
                    return null;
                }
                #endregion PublicFonk

                #region Overrides
                public override string ToString()
                {
                    return null;
                }
                #endregion Overrides
                #region SubClasses

                /// <summary>
                /// Pairs an FReason with a StrtGpUzak value; the constructor also takes the
                /// LoadCase, and StrtGpUzak by ref.
                /// </summary>
                public class CaseReason
                {
                    public FReason Reason;
                    public float StrtGpUzak;
                    internal CaseReason(FReason Reason, LoadCase Case, ref float StrtGpUzak)
                    { }

                    public static String Reas2STR(FReason res)
                    {
                        return null;
                    }


                    public override string ToString()
                    {
                        return null;
                    }
                    /// <summary>
                    /// Byte-backed: the ten reasons run 0 to 9 with each Max even and its Min one
                    /// higher (MaxM3 8, MinM3 9), while Yok is 255, so default(FReason) is MaxN,
                    /// not Yok.
                    /// </summary>
                    public enum FReason : byte
                    {
                        Yok = 255,
                        MaxN = 0,
                        MinN = 1,
                        MaxV2 = 2,
                        MinV2 = 3,
                        MaxV3 = 4,
                        MinV3 = 5,
                        MaxM2 = 6,
                        MinM2 = 7,
                        MaxM3 = 8,
                        MinM3 = 9
                    }
                }
                /// <summary>
                /// Private nested holder of one Frame, its StrtGpUzak and the CaseReason array for
                /// it; framecases keeps lists of these per Frame.
                /// </summary>
                class FrmSonucHold
                {
                    internal Frame Frame;
                    internal float StrtGpUzak;
                    internal CaseReason[] CaseAndReason;

                    internal FrmSonucHold(Frame Frame, float StrtGpUzak, CaseReason[] CaseAndReason)
                    { }
                    public override string ToString()
                    {
                        return null;
                    }
                }
                #endregion SubClasses

            }
            #endregion
        }
    }


    /// <summary>
    /// Holds a Dead case plus EHFx and EHFy; the constructor takes only Dead, and FillForces is
    /// private.
    /// </summary>
    public class EC_EHF
    {

        public LoadCaseStatic Dead;
        public LoadCaseStatic EHFx;
        public LoadCaseStatic EHFy;

        public EC_EHF(LoadCaseStatic Dead)
        { }

        private void FillForces()
        { }

    }

    /// <summary>
    /// Static helper that maps a BuildingBlock to a Vec2 result.
    /// </summary>
    public static class AutomaticLoadSeismic3
    {
        public static Vec2 BlokDepremKuvveti(BuildingBlock blk)
        {
            return default(Vec2);
        }
    }


}
