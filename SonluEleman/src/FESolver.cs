using Genel;
using System.Collections.Generic;
using System;
using System.Collections;
using System.Threading;
using Genel.Arayuz;
using Php = System.Threading.Thread;
using System.Numerics;
namespace SonluEleman
{
    #region nested type: SolveInf
    /// <summary>
    /// Statik çözüm rutinlerinin kullanacağı çözüm ile ilgili tüm veriyi bir üst sınıfta toplanmasını sağlar.
    /// </summary>
    [Serializable()]
    internal class FESolver
    {
        /// <summary>
        /// Gathers the state shared by the static solution routines: model copy, mass vector,
        /// stiffness and geometric stiffness matrices, substructures.
        /// </summary>
        internal class SolveInf
        {
            #region SoilSprInfo
            /// <summary>
            /// Pairs a soil-spring analysis with its own system matrix, kept apart from the main
            /// SisMat.
            /// </summary>
            internal class SoilSprInfo
            {
                internal AnalSoilSpring ASoil;
                internal AnalizFonkPub.UpperSparseMatrix SisMat;
                internal SoilSprInfo(AnalSoilSpring soil)
                { ASoil = soil; }
            }
            #endregion
            internal SoilSprInfo SoilSpr;
            internal FEModel MyMod;
            internal double[] KutMat;
            internal AnalizFonkPub.UpperSparseMatrix SisMat, SisMatG;
            internal List<SubStructure> SubStructures;
            internal int IndirgemeKontrol;

            /// <summary>
            /// Works on a new FEModel built from the given one, so solver changes stay apart from
            /// the caller's model until written back.
            /// </summary>
            internal SolveInf(FEModel mod)
            { MyMod = new FEModel(mod); }
        }
        #endregion
        #region vars
        private FEModel model;
        internal SolveInf si;
        internal FEModel.ReadRes Results;
        internal bool DisableDynamicAnal;
        #endregion
        #region Events
        public event System.EventHandler IndirgemeBasla;
        #endregion
        /// <summary>
        /// Bu fonksiyon çözümü doğrudan istemek için.
        /// </summary>
        /// <param name="mod"></param>
        internal FESolver(FEModel mod)
        {
            // Only stores the model reference; si and Results stay null until set up elsewhere.
            model = mod;
        }

        #region Statik Analiz Etkileşim Metodları
        /// <summary>
        /// Reports that a solve is needed only when forced; with the default false it never asks
        /// for one.
        /// </summary>
        internal bool CozumGerekli(bool zorla = false) => zorla;
        /// <summary>
        /// Analizlerin çözüme girmeden son tüm değişiklikleri temizlemesi
        /// </summary>
        /// <param name="mod"></param>
        internal static void AnalizleriTemizle(FEModel mod)
        {
        }
        /// <summary>
        /// Sadece Modali gerektiği takdirde dinamik analiz sonucunu günceller.
        /// </summary>
        internal void DinamikGuncelle(bool zorla = false)
        {
        }
        /// <summary>
        /// Dinamik çözüm başarılıysa eşdeğer deprem yükleri hesaplanır.
        /// </summary>
        internal void EsdegerDepremHesapla(bool solanalizsonucvarsa = false, bool buyukDepok = true)
        {
        }
        /// <summary>
        /// Bağlı Çözüm yapar, Depremleri cozduktan sonra geri kalan LoadCaselar ve AnalCaseler çözülür
        /// </summary>
        internal void BagliCozum(bool ValidLoadCaseLC = false,bool buyukDepVarDurum = true)
        {
        }
        /// <summary>
        /// Verilen yük setini çözer
        /// </summary>
        internal static void YukSetiCoz(FEModel mod, LoadCase lc, bool zorla)
        {
        }
        #endregion
        /// <summary>
        /// Sistemin kararlı olduğu bilinen durumda çözüm
        /// </summary>
        /// <param name="y1"></param>
        /// <param name="y2"></param>
        /// <param name="SisMat"></param>
        /// <param name="n"></param>
        /// <param name="durum"></param>
        /// <param name="aa"></param>
        private void KararliCoz(double[] y1, double[] y2, double[,] SisMat, int n, out int durum, ref object[] aa)
        {
            // durum is always set, here to zero, so callers can read it even though nothing is
            // solved.
            durum = 0;

        }

        /// <summary>
        /// Global çözüme sokmayacak boşlukları bulur
        /// </summary>
        /// <returns></returns>
        private string BosluklariBul()
        {
            return null;
        }
        /// <summary>
        /// Açılan formların özelliklerini ayarlar.
        /// </summary>
        private void FormlariAyarla()
        {
        }
        /// <summary>
        /// SisMat matrisini çözer, sonuçları yük setine aktarır.
        /// </summary>
        /// <param name="SisMat"></param>
        /// <param name="inc"></param>
        /// <param name="incdonus"></param>
        private void SisMatCoz(AnalizFonkPub.UpperSparseMatrix SisMat, int inc, bool incdonus)
        {
        }

        /// <summary>
        /// Sisteme Yayılı Yüklerini atar.
        /// </summary>
        private static void YayiliYukAta(bool kesitli, double[] yukler, double[,] SisMat, int n, double[] sonuc)
        {
        }
        /// <summary>
        /// Dinamik analiz yapılıp yapılmayacağı
        /// </summary>
        /// <returns></returns>
        private bool DinAnalYapilacak => true;
        /// <summary>
        /// Çubukların kütlelerini düğümlere atar.
        /// </summary>
        /// <param name="NonLin"></param>
        private void KutleleriAta(int NonLin)
        {
        }
        /// <summary>
        /// Dinamik Analizde kullanılacak yönleri ayıklar.
        /// </summary>
        private void DinamikYonleriAyikla()
        {
        }
        /// <summary>
        /// Eleman matrislerinin sistem matrislerine eklenmesi.
        /// </summary>
        /// <param name="cubuk"></param>
        /// <param name="SisMat">Sistem Matrisimiz</param>
        /// <param name="SisMatG"></param>
        private static void CubukMatrisEkle(Frame cubuk, AnalizFonkPub.UpperSparseMatrix SisMat, AnalizFonkPub.UpperSparseMatrix SisMatG)
        {
        }
        private static void NonlinCubukMatrisEkle(FrameNonlin cubuk, AnalizFonkPub.UpperSparseMatrix SisMat, AnalizFonkPub.UpperSparseMatrix SisMatG)
        {
        }
        /// <summary>
        /// Mesnet zeminleri eklenir
        /// </summary>
        private static void MesnetZeminEkle(Joint ji, Joint jj, double[,] k11, double[,] k12, double[,] k21, double[,] k22, double[,] t1, double[,] t2, AnalizFonkPub.UpperSparseMatrix SisMat, AnalizFonkPub.UpperSparseMatrix SisMatG)
        {
        }
        /// <summary>
        /// Sis Matrisine Rijitlik Matrisleri eklenir.
        /// </summary>
        internal void RijitlikMatrisleriEkle()
        {
        }

        internal void SistemMatrisiKur(bool yeniden = false)
        {
        }


        /// <summary>
        /// Sisteme mesnet için olan zemin yaylarının eklenmesi
        /// </summary>
        /// <param name="nnj"></param>
        /// <param name="VarOlanMesnetSprRij"></param>
        /// <param name="n"></param>
        /// <param name="SisMat"></param>
        private static void MesnetYaylariEkle(IList<Joint> nnj, double[,][,] VarOlanMesnetSprRij, int n, AnalizFonkPub.UpperSparseMatrix SisMat)
        {
        }
        /// <summary>
        /// Sistem matrisinin global olarak işaretli olanlara göre ayrılması
        /// </summary>
        private void SisMatAyir()
        {
        }
        /// <summary>
        /// Mesnet zeminleri eklenmis matrisin yerine atanması
        /// </summary>
        private void MesnetZeminAta()
        {
        }
        private void SonIslemler()
        {
        }
        /// <summary>
        /// Matrisi tersini alan fonksiyon
        /// </summary>
        /// <param name="SMatrix"></param>
        /// <param name="simetrik"></param>
        /// <returns></returns>
        internal static double[,] TersAl(AnalizFonkPub.UpperSparseMatrix SMatrix, bool simetrik)
        {
            return null;
        }

        private void PushoverHazirla()
        {
        }

        private void PushoverCoz(bool zorla = false)
        {
        }


        private void ArkaPlanCoz()
        {
        }
        private void PushoverBitir()
        {
        }

        /// <summary>
        /// Plastikleşen çerçevenin plastik mafsalını bulur.
        /// </summary>
        /// <param name="lc"></param>
        /// <param name="cubuklar"></param>
        /// <param name="adim"></param>
        /// <param name="push"></param>
        /// <param name="oran"></param>
        /// <returns></returns>
        private FramePlasHinge PlastikMafsalBul(LoadCase lc, IList<Frame> cubuklar, AnalPush.PushStepInfo adim, AnalPush push, out double oran)
        {
            // The out ratio is zero and no hinge is returned, so callers must handle a null hinge.
            oran = 0;
            return null;
        }
        /// <summary>
        /// Yatay ötelenmeyi kaydeden fonksiyon.
        /// </summary>
        /// <param name="Vx0"></param>
        /// <param name="cubuklar"></param>
        /// <param name="lc"></param>
        /// <param name="adim"></param>
        /// <param name="push"></param>
        /// <param name="mafsal"></param>
        private void OtelenmeKaydet(double Vx0, IList<Frame> cubuklar, LoadCase lc, AnalPush.PushStepInfo adim, AnalPush push, FramePlasHinge mafsal)
        {
        }
        /// <summary>
        /// Kapasite eğrisine bakıp davranışı inceleyen kısım.
        /// </summary>
        /// <param name="adim"></param>
        /// <param name="mafsal"></param>
        private void KapasiteIncele(AnalPush.PushStepInfo adim, FramePlasHinge mafsal)
        {
        }
        private void PushoverSifirla()
        {
        }
        private void AdimKaydet(AnalPush.PushStepInfo adim)
        {
        }
        /// <summary>
        /// Always reports success with a null new load case; callers must not dereference yeniLc
        /// without checking.
        /// </summary>
        private bool PushAdimCoz(int adimNo, AnalPush push, LoadCase lc, string isim, out LoadCase yeniLc, int artimSayisi, double oran, AnalPush.PushStepInfo adim, bool son)
        {
            yeniLc = null;
            return true;
        }
        /// <summary>
        /// Çubuğun çözüm sonrası doğruluğunu kontrol eder.
        /// </summary>
        /// <param name="cubuk"></param>
        /// <param name="degerler"></param>
        /// <param name="mod"></param>
        /// <param name="durum"></param>
        /// <returns></returns>
        internal static bool CubukKontrol(Frame cubuk, double[][] degerler, FEModel mod, byte[] durum)
        {
            // Every frame passes this check as written.
            return true;
        }
        /// <summary>
        /// Dinamik Yüklerin önemli olanlarını alıp belirtilen loadcase'e atar.
        /// </summary>
        private void DinamikYukleriAta()
        {
        }

    }
}
