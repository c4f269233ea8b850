/*
 * Runs the design of the current DesignMap.desmap through one shared manager instance: Yonet
 * creates it on first call, and TasarimKomut drops it and either builds a new DesignMap or clears
 * the current one. RunForceAnal and RunDesign both read DesignMap.desmap without a null check.
 * RunForceAnal solves the static load cases and records a zero pivot as an error; RunDesign takes
 * a snapshot of frame and node counts in SolvedStrProp and collects check errors, and DesignUygun
 * later compares the structure against that snapshot. Load combinations come from a lazily made
 * CombinationHolder, chosen by member type. Progress reaches listeners through three events, the
 * percentage one skipping repeated values.
 */
using Genel;
using KesitHesap.Properties;
using nDocument;
using static nDocument.DocObject;
using SonluEleman;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;

namespace KesitHesap
{
    /// <summary>
    /// Tasarımı yönetir ve çalıştırır
    /// </summary>
    public class TasarYonet : Savable
    {
        /// <summary>
        /// Kuvvet Sonucarının Okunup Yazılacağı dosya işlemlerini yönetir
        /// </summary>
        internal class FileSys
        {
            internal BinaryReader ResReader;
            internal BinaryWriter ResWriter;
            internal bool Closed { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void StreamIsle(int isle)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FileSys()
            {
            }
        }

        public delegate void AnalizIlerleme(string s);
        public delegate void YuzdeIlerle(int yzde);
        public delegate void EkBilgiIlerle(string s);

        /// <summary>
        /// Analız ilerleme eventi, yapı analizi ilerlerken
        /// </summary>
        AnalizIlerleme analizSurec;
        /// <summary>
        /// Explicit add and remove accessors forward to the private delegate, which the string
        /// overloads of AnalizSurecBilgi raise.
        /// </summary>
        public event AnalizIlerleme AnalizSurec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { analizSurec += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { analizSurec -= value; }
        }

        /// <summary>
        /// Yüzde cinsinden ilerleme olayı
        /// </summary>
        YuzdeIlerle yuzdeIler;
        /// <summary>
        /// Raised only by AnalizSurecBilgi(int), so a repeated percentage reaches no handler.
        /// </summary>
        public event YuzdeIlerle YuzdeIler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { yuzdeIler += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { yuzdeIler -= value; }
        }

        EkBilgiIlerle ekBilgiIler;
        /// <summary>
        /// Raised by AnalizSurecBilgiEk.
        /// </summary>
        public event EkBilgiIlerle EkBilgiIler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { ekBilgiIler += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { ekBilgiIler -= value; }
        }

        /// <summary>
        /// Last percentage sent; it starts at 0, so a first AnalizSurecBilgi(0) raises nothing.
        /// </summary>
        int SonYuz;

        /// <summary>
        /// Hesaplanmış olan yapı özellikleri kontrol edilir
        /// </summary>
        class SolvedStrProp : Savable
        {
            /// <summary>
            /// Of these, only FramesC, YapiFramesC and NodesC are set in the constructor and
            /// compared in DesignUygun.
            /// </summary>
            string SolvedStructureId;
            int StructureState;
            int strelsC;
            int colsC;
            int ConnsC;
            int DiaphsC;
            int FramesC;
            int NodesC;
            int CokParBasCbC;
            int CaprazlarC;
            int SingFndsC;
            int YapiFramesC;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SolvedStrProp(DesignMap dmap)
            {
                FramesC = dmap.Frames.Count;
                YapiFramesC = dmap.Yapi.Frames.Count;
                // A null node array counts as 0, the same rule DesignUygun applies, so two null
                // readings compare equal.
                NodesC = dmap.Yapi.GetStructureNodes()?.Length ?? 0;
            }

            /// <summary>
            /// The structure still has the members and nodes it had when it was designed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool DesignUygun(DesignMap dmap)
            {
                // Worked case: designed with 120 map frames, 118 structure frames and 95 nodes,
                // deleting one map frame afterwards makes 119 differ from 120 and the result
                // false.
                return FramesC == dmap.Frames.Count && YapiFramesC == dmap.Yapi.Frames.Count && NodesC == (dmap.Yapi.GetStructureNodes()?.Length ?? 0);
            }
        }

        /// <summary>
        /// Null until RunDesign first runs, which keeps the public DesignUygun false before any
        /// design.
        /// </summary>
        SolvedStrProp solved;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TasarYonet Yonet()
        {
            // Creates the instance on first call and returns the same one until TasarimKomut sets
            // ynt back to null.
            return ynt ?? (ynt = new TasarYonet());
        }

        static TasarYonet ynt;
        static int reff;
        int rrr;

        public CodeGeneratedForces.KrenYuklemeleri KrenYukle;

        /// <summary>
        /// Made in the constructor; TasarimKomb and GER_Celik_CurrCodeCombs build their
        /// combinations from its LCaseRes.AllCases.
        /// </summary>
        public KesitKontrol KesKont;
        public TasarStrucCheck TasarResults;
        public SeismStrucCheck SeismResults;

        [NonSerialized]
        CombinationHolder cmb;
        /// <summary>
        /// Created on first read and kept for later reads.
        /// </summary>
        internal CombinationHolder Cmb { [MethodImpl(MethodImplOptions.NoInlining)] get { return cmb ?? (cmb = new CombinationHolder()); } }

        [NonSerialized]
        internal FileSys files;

        /// <summary>
        /// Private, so instances come only from Yonet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TasarYonet()
        {
            KesKont = new KesitKontrol();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearMem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }

        public enum Komutlar { DosyaKapat, YeniTasarim, TasarimKapat }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TasarimKomut(Komutlar komut, Structure Yapi = null)
        {
            // A new design starts from the structure's members; closing drops the design.
            ynt = null;
            // DosyaKapat and TasarimKapat both set desmap to null; only YeniTasarim builds a
            // DesignMap from Yapi, which is null when the caller omits it.
            DesignMap.desmap = komut == Komutlar.YeniTasarim ? new DesignMap(Yapi, false) : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CombEk> GER_Celik_CurrCodeCombs()
        {
            // Matches the steel branch of TasarimKomb with EC false, returned as the list rather
            // than wrapped in a CombHolder.
            return Cmb.GER_Celik_CurrCode().Uret(KesKont.LCaseRes.AllCases);
        }

        /// <summary>
        /// Yapılacak olan Hesap'a göre kombinasyon işlemleri: concrete members take the TS 500
        /// combinations, steel ones those of their code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CombHolder TasarimKomb(bool EC, FrameDesignType destype)
        {
            // Flag test: ConcreteColumn or ConcreteBeam in destype selects BaPlan whatever EC is;
            // for a type with neither flag, EC true selects GER_Celik_EC and false the
            // current-code set.
            bool ba = (destype & (FrameDesignType.ConcreteColumn | FrameDesignType.ConcreteBeam)) != 0;
            return new CombHolder((ba ? Cmb.BaPlan : EC ? Cmb.GER_Celik_EC : Cmb.GER_Celik_CurrCode()).Uret(KesKont.LCaseRes.AllCases));
        }

        /// <summary>
        /// Sonuç dosyalarının düzgün oluşup oluşmadığının kontrolü
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DesignUygun(DesignMap dmap)
        {
            return solved != null && solved.DesignUygun(dmap);
        }

        /// <summary>
        /// Designs the members of the current design map: reads their forces from the last
        /// analysis and runs the checks of the chosen code on each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunDesign()
        {
            var dmap = DesignMap.desmap;
            // The snapshot is taken before any check, so DesignUygun compares later edits against
            // the structure as it stood when this run began.
            solved = new SolvedStrProp(dmap);
            AnalizSurecBilgi(DesignMap.Localize("Tasarım: {0} eleman", "Design: {0} members", dmap.Frames.Count));
            // A non-null message from GenelKontrol is stored as an error and the run carries on.
            string hata = KesKont.GenelKontrol();
            if (hata != null) dmap.CozumHatalari.Add(hata);
            // When TasarResults or its ToTS500 is null or of another type the pattern fails and
            // nothing is added; otherwise the message is added only when the Nd_Nk_TS500_7_27_045
            // bit is set in the error flags.
            if (TasarResults?.ToTS500 is TS500StrucCheck ts && (ts.Results.Errors & TS500StrucCheck.ErrorTS500.Nd_Nk_TS500_7_27_045) != 0)
                dmap.CozumHatalari.Add(DesignMap.Localize("TS 500 7.6: bazı kolonlarda 1.3 Nd, Nk burkulma yüküne ulaşıyor", "TS 500 7.6: in some columns 1.3 Nd reaches the buckling load Nk"));
            // Reports completion; if 100 was the last value sent, the SonYuz check makes this call
            // raise nothing.
            AnalizSurecBilgi(100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgiEk(string s)
        {
            // The null-conditional leaves the call silent when nobody has subscribed.
            ekBilgiIler?.Invoke(s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgi(string s)
        {
            analizSurec?.Invoke(s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgi(string s, bool degistir)
        {
            analizSurec?.Invoke(s);
        }

        /// <summary>
        /// Yüzde olarak verilen okuma, analiz vb işlemlerin durumlar yüzde olarak ilerletilmesi için kullanılır
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgi(int Yuzde)
        {
            // Worked case: calls with 10, 10, 20 raise the event for 10 and 20 only.
            if (Yuzde == SonYuz) return;
            SonYuz = Yuzde;
            yuzdeIler?.Invoke(Yuzde);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TestAnalizSurecBilgi()
        {
        }

        #region Analiz Dikkat
        /// <summary>
        /// Solves the structure's static load cases that the design reads, with the given solver
        /// or one made for feyapi; false, with the reason among the design's errors, when the
        /// structure is unstable (a zero pivot).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RunForceAnal(Solver solver, FeStructure feyapi)
        {
            var dmap = DesignMap.desmap;
            // Only LoadCaseStatic cases not typed NoDesign are solved; ToArray<LoadCase> types the
            // array as the base LoadCase.
            var cases = dmap.Yapi.LoadManager.LoadCases.OfType<LoadCaseStatic>().Where(c => c.CaseType != LoadCaseType.NoDesign).ToArray<ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase>();
            // The solve uses the given solver, or builds one from feyapi only when solver is null;
            // 100 percent is reported once it returns, whatever its outcome.
            AnalizSurecBilgi(DesignMap.Localize("Analiz: {0} yükleme", "Analysis: {0} load cases", cases.Length));
            (solver ?? new Solver(feyapi)).SolveLinearStatic(cases, out int? sifirPivot);
            AnalizSurecBilgi(100);
            // A null sifirPivot is the success path; any value is the node number named in the
            // message below.
            if (sifirPivot == null) return true;
            dmap.CozumHatalari.Add(DesignMap.Localize("Yapı kararsız: {0} numaralı düğümde sıfır pivot", "The structure is unstable: zero pivot at node {0}", sifirPivot));
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MeshTest(int[] plnK)
        {
        }
        #endregion
    }
}
