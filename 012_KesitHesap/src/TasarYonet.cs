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
            /// <summary>
            /// Holds a reader and a writer for the force result data. Closed reports the state of
            /// the files.
            /// </summary>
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

        /// <summary>
        /// Progress callbacks: a text message, a whole-number percent, and extra text.
        /// </summary>
        public delegate void AnalizIlerleme(string s);
        public delegate void YuzdeIlerle(int yzde);
        public delegate void EkBilgiIlerle(string s);

        /// <summary>
        /// Analız ilerleme eventi, yapı analizi ilerlerken
        /// </summary>
        AnalizIlerleme analizSurec;
        /// <summary>
        /// Because add and remove are written out, the event name cannot be invoked directly.
        /// Raising the event has to go through the analizSurec backing field. The same holds for
        /// YuzdeIler and EkBilgiIler.
        /// </summary>
        public event AnalizIlerleme AnalizSurec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { }
        }

        /// <summary>
        /// Yüzde cinsinden ilerleme olayı
        /// </summary>
        YuzdeIlerle yuzdeIler;
        public event YuzdeIlerle YuzdeIler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { }
        }

        EkBilgiIlerle ekBilgiIler;
        public event EkBilgiIlerle EkBilgiIler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { }
        }

        int SonYuz;

        /// <summary>
        /// Hesaplanmış olan yapı özellikleri kontrol edilir
        /// </summary>
        class SolvedStrProp : Savable
        {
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
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool DesignUygun(DesignMap dmap)
            {
                return true;
            }
        }

        SolvedStrProp solved;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TasarYonet Yonet()
        {
            return default;
        }

        /// <summary>
        /// Static, so a single instance and counter are shared by every caller in the process.
        /// </summary>
        static TasarYonet ynt;
        static int reff;
        int rrr;

        public CodeGeneratedForces.KrenYuklemeleri KrenYukle;

        public KesitKontrol KesKont;
        public TasarStrucCheck TasarResults;
        public SeismStrucCheck SeismResults;

        /// <summary>
        /// The combination holder is marked NonSerialized, so it is not stored with the design.
        /// </summary>
        [NonSerialized]
        CombinationHolder cmb;
        internal CombinationHolder Cmb { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } }

        /// <summary>
        /// Open reader and writer objects are not stored. After a load this field is null until it
        /// is set again.
        /// </summary>
        [NonSerialized]
        internal FileSys files;

        /// <summary>
        /// The constructor is private, so instances can only be created inside TasarYonet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TasarYonet()
        {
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

        /// <summary>
        /// Yapi is optional and defaults to null, so a command can be given without a structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TasarimKomut(Komutlar komut, Structure Yapi = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CombEk> GER_Celik_CurrCodeCombs()
        {
            return default;
        }

        /// <summary>
        /// Yapılacak olan Hesap'a göre kombinasyon işlemleri
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CombHolder TasarimKomb(bool EC, FrameDesignType destype)
        {
            return default;
        }

        /// <summary>
        /// Sonuç dosyalarının düzgün oluşup oluşmadığının kontrolü
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DesignUygun(DesignMap dmap)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunDesign()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgiEk(string s)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgi(string s)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgi(string s, bool degistir)
        {
        }

        /// <summary>
        /// Yüzde olarak verilen okuma, analiz vb işlemlerin durumlar yüzde olarak ilerletilmesi için kullanılır
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnalizSurecBilgi(int Yuzde)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TestAnalizSurecBilgi()
        {
        }

        #region Analiz Dikkat
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RunForceAnal(Solver solver, FeStructure feyapi)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MeshTest(int[] plnK)
        {
        }
        #endregion
    }
}
