/*
 * Runs the member design of a structure's frames and defines the seismic result data kept
 * alongside it. SeismStrucCheck.RunDesign regenerates design variables where needed and passes
 * each frame through the static FrameDesign, which builds a CoreIma.FrameDesign and runs its
 * check. It then reports whether every frame's output passed. The Doc on the check's Result is the
 * report those checks receive. The nested StructuralResult types store seismic results either as
 * per-diaphragm arrays sized by the earthquake case count or as lists of DepremSnc entries per
 * MapAksSistem.
 */
namespace KesitHesap
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using System.Runtime.CompilerServices;
    using ZENTEZO.Serialization;
    using nDocument;
    using ZENTEZO.Structures;
    using ZENTEZO.Structures.StructureElements.Frames;
    using static DesignMap;
    using static MapSpecialCalc;
    using CoreApi;
    using ZENTEZO.FiniteElements.Loads.LoadCases;
    using ZENTEZO.Numerics.LinearAlgebra;
    using BaseDefinitions;
    using ZENTEZO.FiniteElements;

    public abstract class SeismStrucCheck:Savable
    {
        /// <summary>
        /// RunDesign and the protected FrameDesign both pass on this result's Doc. RunDesign
        /// tolerates a null Result by passing a null document, but the protected overload does not.
        /// </summary>
        public StructuralResult Result;

        public TDYStrucCheck ToTDY { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// Runs the member checks of each design frame; false when some member fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool RunDesign(List<MapFrame> designframes, List<MapFoundation> designfound, MapFrame.DesignOut.OptimData odat, bool ReGenerateDesVar)
        {
            // Frames are designed one at a time in list order. An empty list designs nothing, and
            // the method returns true because All over no items is true.
            foreach (var mf in designframes)
            {
                // Design variables are rebuilt when the caller asks for it or when the frame has
                // no output yet; otherwise the existing ones are reused.
                if (ReGenerateDesVar || mf.output == null) mf.GenerateDesVar(true, odat);
                FrameDesign(mf, Result?.Doc);
            }
            // This reads the output of every frame, so any frame whose output is still null here
            // makes it throw. The result is true only when Yetersiz() is false for every frame.
            return designframes.All(f => !f.output.Sonuclar.Yetersiz());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FrameDesign(MapFrame mapfrm)
        {
            // Reads this.Result.Doc directly, so a null Result throws here.
            FrameDesign(mapfrm, this.Result.Doc);
        }
        /// <summary>
        /// Used by both RunDesign and the instance overload. It converts the map frame into a core
        /// frame design bound to dbase and runs PerformCheck(true) on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FrameDesign(MapFrame mapfrm, DocBase dbase)
        {
            CoreApi.CoreIma.FrameDesign cfrmdes = CoreIma.FrameDesign.CreateFromMapFrame(mapfrm, dbase);
            cfrmdes.PerformCheck(true);
        }

        public abstract class StructuralResult:Savable
        {
            /// <summary>
            /// SeismicError is a Flags enum, so several errors can be held in this one value.
            /// </summary>
            public SeismicError Errors;
            /// <summary>
            /// The report the member checks of the seismic design write into.
            /// </summary>
            [NonSerialized]
            public DocBase Doc;

            /// <summary>
            /// This is a virtual no-op in the base class; StructuralResult2007 and
            /// StructuralResult2018 override it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual void CubukTasarimindanSonra(TDYStrucCheck tdy) { }
        }

        public class StructuralResult2007 : SeismStrucCheck.StructuralResult
        {
            public DiyafResBil[] DiaRes;
            public byte[] QuakeCaseDir;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StructuralResult2007() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CubukTasarimindanSonra(TDYStrucCheck tdy)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void GucluKolKontYenidenDag(TDYStrucCheck tdy)
            {
            }

            public class DiyafResBil : Savable
            {
                public double[] DELTAMax;
                public double[] DELTAMin;
                public double[] DELTAOrt;
                public int[][] MaxNodeDesNo;
                public int[][] MinNodeDesNo;
                public double Hi;

                /// <summary>
                /// Every array is sized by the given counts. The three double arrays hold
                /// QuakeCaseSa zeros, and each node array holds QuakeCaseSa rows of NokSa entries
                /// set to -1. Example: NokSa 3 and QuakeCaseSa 2 give DELTAMax [0,0] and
                /// MaxNodeDesNo [[-1,-1,-1],[-1,-1,-1]]. Hi stays 0, and a negative count throws.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal DiyafResBil(int NokSa, int QuakeCaseSa)
                {
                    this.DELTAMax = new double[QuakeCaseSa];
                    this.DELTAMin = new double[QuakeCaseSa];
                    this.DELTAOrt = new double[QuakeCaseSa];
                    // The lambda builds a new row for each case, so writing into one case's row
                    // leaves the other rows unchanged.
                    this.MaxNodeDesNo = Enumerable.Range(0, QuakeCaseSa).Select(q => Enumerable.Repeat(-1, NokSa).ToArray()).ToArray();
                    this.MinNodeDesNo = Enumerable.Range(0, QuakeCaseSa).Select(q => Enumerable.Repeat(-1, NokSa).ToArray()).ToArray();
                }
            }
        }

        public class StructuralResult2018 : SeismStrucCheck.StructuralResult
        {

            /// <summary>
            /// The constructor does not set this, so it is null until assigned.
            /// </summary>
            public List<ResAksSis> AksReslts;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StructuralResult2018()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void CubukTasarimindanSonra(TDYStrucCheck tdy)
            {
            }

            public class ResAksSis : Savable
            {
                public MapAksSistem AksSis;
                public bool YonX;
                public List<int> ColAddedId;
                public List<int> CapAddedId;
                public List<DepremSnc> Depremler;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ResAksSis(MapAksSistem aks, StructuralResult2018 res2018)
                {
                    // Only the axis system and its YonX are taken. ColAddedId, CapAddedId and
                    // Depremler stay null after construction.
                    this.AksSis = aks;
                    this.YonX = aks.YonX;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool Error9612()
                {
                    return true;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static Vector KolUcKuvvet(List<Frame> ColAdded, Frame Col, LoadCase seis, bool AlttanKontrol, out FrameFE fefrm, NodeSt NdUse = null)
                {
                    fefrm = null;
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static double YonKuvvet(CaseDirection dir, Vector UcKuv, FrameFE fefrm, bool Moment = false)
                {
                    return 0;
                }

                public class DepremSnc : Savable
                {
                    public string DeprIsim;
                    public double VTopCap;
                    public double VTopDiger;
                    public double VTop9_6_1_2;
                    public double VTopKol;
                    public double MoTabanDevrilmeMomenti;
                    public double[] MDevBuyuk;

                    byte ozellik;

                    public double MDevKenarAksTOPLAM
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return 0;
                        }
                    }

                    public bool KenarAks { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
                    public bool Warning4324a { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
                    public bool Warning4324b { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
                    public bool Error9612 { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal DepremSnc(LoadCase seis, double FDepremTop, MapAksSistem aks, out List<Frame> ColAdded, out List<Frame> CapAdded)
                    {
                        ColAdded = null;
                        CapAdded = null;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public static byte CheckError9612()
                    {
                        return 0;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public static bool Skip4324forDTS()
                        => true;

                    /// <summary>4.3.24(a) Check</summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public static bool CheckUyari4324a(double MDev, double MoTabanDevrilmeMomenti)
                        => true;

                    /// <summary>4.3.24(b) Check</summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public static bool CheckUyari4324b(double MDevKenarAksTOPLAM, double MoTabanDevrilmeMomenti)
                        => true;

                    /// <summary>
                    /// Wraps a single MapCapraz reference, which the constructor stores as given.
                    /// </summary>
                    internal class CaprSon
                    {
                        internal MapCapraz cap;

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public CaprSon(MapCapraz cap)
                        {
                            this.cap = cap;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each member is a separate bit, so errors combine with bitwise OR and are tested with a
        /// mask. Example: Ote2_19 | Gos2_20 is 0x6, and (value &amp; Gos2_20) != 0 detects the
        /// second flag. None (0) means no bit is set.
        /// </summary>
        [Flags]
        public enum SeismicError
        {
            None = 0,
            Konst_Bilinm = 0x00001,
            Ote2_19 = 0x00002,
            Gos2_20 = 0x00004,
            AlfI4_4LT07 = 0x00008,
            A1BurulmaEksDeg = 0x00010,
            A1BurulmaHata = 0x00020,
            B2Duzen = 0x00040,
            NorSunYapiEksCapr = 0x00080,
            CaprazKuvvetOrani = 0x00100,
            DepremRaporuKontrolEdin = 0x00200,
        }
    }

    public class NoSeismCheck : SeismStrucCheck
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NoSeismCheck()
        {
        }
        /// <summary>
        /// Adds nothing to the base loop: frames are designed and checked exactly as in
        /// SeismStrucCheck.RunDesign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool RunDesign(List<MapFrame> designframes, List<MapFoundation> designfound, MapFrame.DesignOut.OptimData odat, bool ReGenerateDesVar)
        {
            return base.RunDesign(designframes, designfound, odat, ReGenerateDesVar);
        }
    }
}
