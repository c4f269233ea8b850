using System;
using System.Collections.Generic;
using Genel;
using Genel.Arayuz;
using System.Windows.Forms;

namespace SonluEleman
{
    /// <summary>
    /// AnalCase nesnelerinin soyut giriş sınıfı
    /// </summary>
    [Serializable]
    public abstract partial class AnalCase  : INamed
    {
        private string name;
        public bool Valid;
        /// <summary>
        /// Analiz numarası, çıktı bulmak istiyorsak kullanırız.
        /// Normal olarak elemanın kendisini kullanmalıyız, ancak eğer bu analiz farklı bir modelden geliyorsa (mesela süperelemanlarda)
        /// numara üzerinden arama gerekli
        /// </summary>
        public int AnalNo;
        /// <summary>
        /// Analiz nesnesiyle beraber tutmak istediğimiz obje
        /// </summary>
        [NonSerialized]
        public Object Tag;

        /// <summary>
        /// Bu analize ait isim string'i
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Bu analizin sınıfı
        /// </summary>
        public virtual Types Type { get; }

        /// <summary>
        /// Bu analizlerin bagli olduguna yuklemeler
        /// </summary>
        public virtual INamed[] DependsOn { get; }

        /// <summary>
        /// Returns the raw name, so a case with no name set prints as null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Base implementation copies nothing: it returns null and reports the copy as complete, so
        /// callers must treat a null result as "not copied" rather than as an error.
        /// </summary>
        public virtual AnalCase CopyTo(FEModel other, out Boolean NotComplete)
        {
            NotComplete = false;
            return null;
        }

        /// <summary>
        /// Second copy pass, run after every case has been created in the target model; the base
        /// implementation has no cross-references to resolve and reports success.
        /// </summary>
        public virtual bool CopyToPart2(FEModel other, AnalCase target)
        {
            return true;
        }

        internal virtual void Reset()
        {

        }
        /// <summary>
        /// Analiz Tipleri
        /// </summary>
        public enum Types { Linear, Modal, Response, Push, SoilSpr, PerformNonlin, Vlasov, SecondOrd, Buckling, TimeHist, TimeHistNonLin }
    }
    /// <summary>
    /// Burkulma analizi sınıfı
    /// </summary>
    [Serializable]
    public class AnalBuckling : AnalCase
    {
        /// <summary>
        /// Burkulma analizi için ek düğüm yükü
        /// </summary>
        public struct AdditioalBuclingLoad {
            public Joint Joint;
            public double[,] Load;
            public AdditioalBuclingLoad(Joint Joint, double[,] Load)
            {
                this.Joint = Joint;
                this.Load = Load;
            }
        }

        /// <summary>
        /// Burkulma yük düğüm yükü listesi
        /// </summary>
        public List<AdditioalBuclingLoad> AdditionalJointBuclingLoad;
        /// <summary>
        /// Burkulma analizinde kullanılan çubuklar
        /// </summary>
        public List<IFrame> BuclingFrames;
        /// <summary>
        /// Burkulma analizi için kullanılan yük seti
        /// </summary>
        public LoadCase LoadUse;
        /// <summary>
        /// Burkulma analizinde kullanılan çözüm yöntemi
        /// </summary>
        public CozumYontem Yontem;
        /// <summary>
        /// Çözümde göz önünde tutulan mod sayısı
        /// </summary>
        public int MaxModes;
        /// <summary>
        /// Diğer çözüm yöntemleri için iterasyon sayısı
        /// </summary>
        public int MaxIter;
        /// <summary>
        /// İterasyon için başlangıç özdeğeri
        /// </summary>
        public double LamdaIlk;

        /// <summary>
        /// Çözüm yöntemleri
        /// </summary>
        public enum CozumYontem
        {
            /// <summary>
            /// Çubuk rijitlik matrisi azaltılarak çözüm
            /// </summary>
            CubukRijAzalt,
            /// <summary>
            /// Sistemin geometrik rijitlik matrisi ile iteratif çözüm
            /// </summary>
            SistemGeomMatrisIterasyon,
            /// <summary>
            /// Sistemin geometrik rijitlik matrisi ile özdeğer çözümü
            /// </summary>
            SistemGeomMatrisOzdeger
        }

        /// <summary>
        /// Fixed per subclass; callers dispatch on this value instead of testing the runtime type.
        /// </summary>
        public override Types Type
        {
            get
            {
                return Types.Buckling;
            }
        }

        /// <summary>
        /// The array holds one entry even when LoadUse is null, so consumers must skip null
        /// entries.
        /// </summary>
        public override INamed[] DependsOn
        {
            get
            {
                return new INamed[] { LoadUse };
            }
        }

        /// <summary>
        /// Programcının kullanacağı ilk burkulma analizi tanım fonksiyonu
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="LoadUse"></param>
        public AnalBuckling(string Name, LoadCase LoadUse)
        {
            this.Name = Name;
            BuclingFrames = new List<IFrame>();
            AdditionalJointBuclingLoad = new List<AdditioalBuclingLoad>();
            this.LoadUse = LoadUse;
            MaxModes = 5;
            MaxIter = 100;
            LamdaIlk = 10d;
        }
        #region Burkulma Analizi Çözümü
        /// <summary>
        /// Burkulma analizi çözümü
        /// </summary>
        /// <param name="mod"></param>
        internal void Coz(FEModel mod)
        {
        }
        #endregion
    }
    /// <summary>
    /// İkinci mertebe analizi
    /// </summary>
    [Serializable]
    public class AnalSecondOrd : AnalCase,ILoadOut
    {
        /// <summary>
        /// Çözüm için verilen yük seti
        /// </summary>
        public LoadCase LoadSolve;
        /// <summary>
        /// N kuvvetlerinin ne olduğunu bulmak için verilen yük seti
        /// </summary>
        public LoadCase LoadForN;
        private LoadCase loadout;
        /// <summary>
        /// Çözüm sonunda oluşan eleman ucu kuvveti ve mesnet tepki yükleri
        /// </summary>
        public LoadCase LoadOut => loadout;

        /// <summary>
        /// Reported as SecondOrd regardless of which load case produced the axial forces.
        /// </summary>
        public override Types Type
        {
            get
            {
                return Types.SecondOrd;
            }
        }

        /// <summary>
        /// LoadForN is only assigned outside the constructor, so this array can carry a null second
        /// entry.
        /// </summary>
        public override INamed[] DependsOn
        {
            get
            {
                return new INamed[] { LoadSolve, LoadForN };
            }
        }

        /// <summary>
        /// Programcının kullanacağı ilk 2. Mertebe analizi tanımlama fonksiyonu
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="LoadSolve"></param>
        public AnalSecondOrd(string Name, LoadCase LoadSolve)
        {
            this.LoadSolve = LoadSolve;
            this.Name = Name;
        }

        #region İkinci Mertebe Analizi Çözümü
        internal void Hazirla()
        {
        }

        /// <summary>
        /// İkinci Mertebe çözümü
        /// </summary>
        /// <param name="mod"></param>
        internal static void Coz(FEModel mod)
        {
        }
        #endregion

        /// <summary>
        /// ILoadOut view: the input set is LoadSolve and the output set is the private loadout,
        /// which nothing in this class assigns.
        /// </summary>
        public LoadCase LoadIN => LoadSolve;

        public LoadCase LoadOUT => loadout;

        /// <summary>
        /// Reference equality only; two second-order cases with identical load sets are still
        /// treated as different.
        /// </summary>
        public bool Ayni(ILoadOut diger) => diger==this;

        /// <summary>
        /// Identity is combined from the input and output load sets, so it changes once loadout is
        /// set.
        /// </summary>
        public ulong[] ID => Genel.HashCalc.HashComb(LoadSolve,loadout);
    }
    /// <summary>
    /// Lineer Statik Analiz Sonucunu Oluşturur
    /// </summary>
    [Serializable]
    public class AnalLinear : AnalCase
    {
        /// <summary>
        /// Maps each load case to its factor in the linear combination; a load case can appear at
        /// most once because it is the dictionary key.
        /// </summary>
        public Dictionary<LoadCase, double> LCases;

        /// <summary>
        /// Programcının kullanacağı ilk lineer analiz kurucu fonksiyonu
        /// </summary>
        /// <param name="Name"></param>
        public AnalLinear(string Name)
        {
            this.Name = Name;
            LCases = new Dictionary<LoadCase, double>();
        }

        public override Types Type
        {
            get
            {
                return Types.Linear;
            }
        }

        /// <summary>
        /// Always reports Dead, whatever load cases are in LCases.
        /// </summary>
        public LoadCase.LcType LCaseAnyType
        {
            get
            {
                return LoadCase.LcType.Dead;
            }
        }
        /// <summary>
        /// Same as the base ToString; overriding it here changes nothing.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// Vlasov zemin analizini temsil eden sınıf.
    /// Analizin uygulanacağı yük seti deprem yük seti olarak işaretlenir.
    /// </summary>
    [Serializable]
    public class AnalVlasov : AnalCase
    {
        public LoadCase LoadUse;
        public double Es;
        public double vs;
        public double GammaIlk;
        public double HSoil;
        public double GammaFound;

        public override Types Type
        {
            get
            {
                return Types.Vlasov;
            }
        }

        public override INamed[] DependsOn
        {
            get
            {
                return new INamed[] { LoadUse };
            }
        }

        /// <summary>
        /// GammaIlk and GammaFound are left at zero by this constructor and must be set before
        /// solving if the calculation uses them.
        /// </summary>
        public AnalVlasov(string Name, LoadCase LoadUse, double Es, double vs, double HSoil)
        {
            this.Name = Name;
            (this.LoadUse = LoadUse).Type = LoadCase.LcType.Earthquake;
            this.Es = Es;
            this.vs = vs;
            this.HSoil = HSoil;
        }
        #region Vlasov analizi için veri üretimi v
        /// <summary>
        /// Vlasov analizinin çözülmesi
        /// </summary>
        internal void Coz()
        {
        }
        /// <summary>
        /// Vlasov analizine girecek shell elemanlarını bulur
        /// </summary>
        /// <param name="mod"></param>
        /// <returns></returns>
        internal static List<Shell> VlasovShellBul(FEModel mod)
        {
            return null;
        }
        /// <summary>
        /// dst: 0-Tabaka hizi,1-Ort alan hizi, 2-Sqrt(alan)
        /// </summary>
        /// <param name="DepremDolu"></param>
        /// <param name="Cnt"></param>
        /// <param name="Ekseli"></param>
        /// <param name="dst"></param>
        /// <param name="Max"></param>
        /// <returns></returns>
        internal static double HizBul(List<Shell> DepremDolu, Vec2 Cnt, double[][] Ekseli, double dst, double Max)
        {
            return 0;
        }
        /// <summary>
        /// Shell elemanı için gerilme katsayılarını bulur
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private static double[][,] GerilmeBul(Shell4 sh, Vec2 r)
        {
            return null;
        }
        /// <summary>
        /// Bilinmeyen parametrelerin bulunduğu fonksiyon
        /// </summary>
        /// <param name="Es"></param>
        /// <param name="vs"></param>
        /// <param name="Gamma"></param>
        /// <param name="HSoil"></param>
        /// <returns></returns>
        public static Vec2 CwCp(double Es, double vs, double Gamma, double HSoil)
        {
            return default(Vec2);
        }
        /// <summary>
        /// BIL uygulamadan önce BIL tasıyıcılarına uygulanan yükleri geçici olarak siler
        /// </summary>
        /// <param name="mod"></param>
        /// <param name="br"></param>
        internal static void BilYukleriniSil(FEModel mod, Vec2 br)
        {
        }
        /// <summary>
        /// Siler ve gerekirse yeniden üretir
        /// </summary>
        /// <param name="mod"></param>
        /// <param name="BIL"></param>
        /// <param name="br"></param>
        /// <param name="sil"></param>
        private static void BilYenidenUret(FEModel mod, LoadCase BIL, Vec2 br, bool sil)
        {
        }
        #endregion
    }
    /// <summary>
    /// Dinamik analiz için modal çözüm sonuçlarını içeren sınıf
    /// </summary>
    [Serializable]
    public class AnalDinamik : AnalCase
    {
        public LoadCase[] LCase;
        public int PeriyotSa;
        public FESolver2.SolveDynamic.Mode[] PeriyotBil;
        private double[,] flexmat;
        public int ModalCozumSure;
        public int DinamikSerb;
        public double[] rnTop;
        public double[] KutleMat;
        public double[] TopKutSerb;
        internal FEModel MyMod;
        internal List<AnalCase> BagliAnalizler;

        /// <summary>
        /// Modal çözüm sırasında özdeğer çözücüsüne max kaç mod taranacağının söylenildiği değişken
        /// </summary>
        public int MaxModeNum;
        private bool findDisp;
        /// <summary>
        /// Analizin şuanki sonuçları üzerinden CQC kombinasyonunun tüm modlarla yapılıp yapılmayacağı
        /// </summary>
        public bool CQCComb;

        /// <summary>
        /// Analiz çözülmüşse true
        /// </summary>
        internal bool Solved;

        /// <summary>
        /// Whether displacement results are requested; set by the constructor or this setter.
        /// </summary>
        public bool FindDisp
        {
            get
            {
                return findDisp;
            }
            set
            {
                // Setting the same value returns early.
                if (value == findDisp)
                    return;
                findDisp = value;
            }
        }
        public double[,] OzVektor;
        public double[,] Roij;
        public double[,] RijMat;

        /// <summary>
        /// Null, not an empty array, so callers iterating dependencies must null-check for modal
        /// cases.
        /// </summary>
        public override INamed[] DependsOn
        {
            get
            {
                return null;
            }
        }

        public override Types Type
        {
            get
            {
                return Types.Modal;
            }
        }

        /// <summary>
        /// Dinamik analiz kurucu fonksiyonu
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="mod"></param>
        public AnalDinamik(string Name, FEModel mod)
        {
            this.Name = Name;
            this.findDisp = true;
        }
        /// <summary>
        /// Only this constructor takes the FindDisp flag; the other defaults it to true. The mod
        /// argument is ignored by both constructors.
        /// </summary>
        public AnalDinamik(string Name, bool FindDisp, FEModel mod)
        {
            this.Name = Name;
            this.findDisp = FindDisp;
        }


        #region Dinamik Analiz Çözüm Fonksiyonu
        private void ModSayisiAyarla(int modSayisi)
        {
        }
        internal double[] KatsayiBul(double[,] matris)
        {
            return null;
        }
        /// <summary>
        /// Sürekli sistemler için indirgeme sonucunda bulunan modların birleştirilmesi
        /// </summary>
        /// <param name="HerModBuyukluk"></param>
        /// <param name="Roij"></param>
        /// <returns></returns>
        public static double[] ModBirlestir(double[,] HerModBuyukluk, double[,] Roij)
        {
            return null;
        }
        /// <summary>
        /// Yakın modların çarpanlarının bulunması
        /// </summary>
        /// <param name="birlestirilmis"></param>
        /// <param name="ayri"></param>
        /// <returns></returns>
        public static double CarpanBul(double birlestirilmis, params double[] ayri)
        {
            return 0;
        }
        /// <summary>
        /// Modların birleştirilmesi
        /// </summary>
        /// <param name="HerModBuyukluk"></param>
        /// <param name="Roij"></param>
        /// <param name="uyar"></param>
        /// <returns></returns>
        public static double[] ModBirlestir(double[][] HerModBuyukluk, double[,] Roij, UyarDeleg uyar)
        {
            return null;
        }
        /// <summary>
        /// Modal analiz çözümü
        /// </summary>
        /// <param name="mod"></param>
        internal void ModalCoz(FEModel mod)
        {
        }
        /// <summary>
        /// Çözümü bulunmuş modların değerlendirilmesi
        /// </summary>
        private void SonuclariDegerlendir()
        {
        }
        /// <summary>
        /// ModNo'ya ait periyot
        /// </summary>
        /// <param name="ModNo"></param>
        /// <returns></returns>
        public double Periyot(int ModNo)
        {
            return PeriyotBil[ModNo].Period;
        }
        /// <summary>
        /// ModNo'ya ait frekans
        /// </summary>
        /// <param name="ModNo"></param>
        /// <returns></returns>
        public double Frekans(int ModNo)
        {
            return PeriyotBil[ModNo].Frequency;
        }
        /// <summary>
        /// Belirtilen serbestlik, mod ve deprem yönü için değer
        /// </summary>
        /// <param name="SerbNo"></param>
        /// <param name="ModNo"></param>
        /// <param name="DepremYon"></param>
        /// <returns></returns>
        public double TersLFi(int SerbNo, int ModNo, int DepremYon)
        {
            return 0;
        }
        /// <summary>
        /// Belirtilen yönde en yüksek kütlesel katılıma sahip kat numarası
        /// </summary>
        /// <param name="Yon"></param>
        /// <returns></returns>
        public int KutleKatMax(int Yon)
        {
            return 0;
        }
        /// <summary>
        /// Sistemin belirtilen yönü boyunca toplam kütle
        /// </summary>
        /// <param name="Yon"></param>
        /// <returns></returns>
        public double ToplKut(int Yon)
        {
            return TopKutSerb[Yon];
        }
        /// <summary>
        /// Sistemin tamamının belirlenmiş yönde toplam kütlesi
        /// </summary>
        public double ToplKut(Vec3 Yon)
        {
            var birim = Yon / Yon.Length;
            return birim.X * birim.X * TopKutSerb[0] + birim.Y * birim.Y * TopKutSerb[1] + birim.Z * birim.Z * TopKutSerb[2];
        }


        #endregion

        /// <summary>
        /// Lazily built flexibility matrix from the mode shapes: F[i,j] = sum over k of
        /// phi[i,k]*phi[j,k]/value_k. For two degrees of freedom, one mode with phi = (1, 2) and
        /// value 4 gives F = [[0.25, 0.5], [0.5, 1]].
        /// </summary>
        internal double[,] FlexMat
        {
            get
            {
                // Cached after the first call; the cache is not cleared when OzVektor or
                // PeriyotBil change, so assign null through the setter to force a rebuild.
                if (flexmat != null) return flexmat;

                // Sized from rnTop, so OzVektor must have at least rnTop.Length rows; the sum
                // runs over the modes available in both OzVektor and PeriyotBil.
                flexmat = new double[rnTop.Length, rnTop.Length];
                int n = rnTop.Length;
                int m = Math.Min(PeriyotBil.Length, OzVektor.GetLength(1));

                // Triple loop, O(n^3) in the number of entries of rnTop, and a zero mode value
                // divides to infinity or NaN.
                for (int i = 0; i < n; i++)
                    for (int j = 0; j < n; j++)
                        for (int k = 0; k < m; k++)
                            flexmat[i, j] += OzVektor[i, k] * OzVektor[j, k] / PeriyotBil[k].Eigen;

                return flexmat;
            }
            set
            {
                flexmat = value;
            }
        }
        /// <summary>
        /// One-based count derived from the zero-based PeriyotSa.
        /// </summary>
        public int PERIYOTSA
        { get { return PeriyotSa + 1; } }

        /// <summary>
        /// Read-only view returning the same array instance, so edits through it change OzVektor.
        /// </summary>
        public double[,] OZVEKTOR
        {
            get { return OzVektor; }
        }
        /// <summary>
        /// Özvektörlerin ortonormal formda yazılması
        /// </summary>
        internal void OzvektorNormalize()
        {
        }
        /// <summary>
        /// Yayılı yüklerin bulunması
        /// </summary>
        /// <param name="Modlar"></param>
        /// <param name="mod"></param>
        /// <returns></returns>
        internal static double[,] YayiliYukBul(IList<FESolver2.SolveDynamic.Mode> Modlar, FEModel mod)
        {
            return null;
        }
    }

    [Serializable()]
    public partial class AnalDeprem : AnalCase
    {
        /// <summary>
        /// Hangi tür deprem kuvvet modeli kullanacağı
        /// </summary>
        public enum SeisForcType
        {
            /// <summary>
            /// Yer değiştirme üzerinden modal deprem kuvvetleri
            /// </summary>
            Disp,
            /// <summary>
            /// Bütün 3D düğüm kuvvetleri oluşturulur ve süperpoze edilir
            /// </summary>
            ForceAllDir,
            /// <summary>
            /// Sadece spektrum yönleri için 3D Kuvvetler oluşturulur.
            /// </summary>
            ForceSpectDir
        }

        public int DepYukDuzYap;
        public int EsdTepeDepYuk;
        /// <summary>
        /// Deprem kuvvet modeli
        /// </summary>
        public SeisForcType ForceType;
        public bool EsdegerDepYukuBul;
        private AnalDinamik dinanal;
        public LoadCase LCaseModal, LCaseEsdeger;
        /// <summary>
        /// Tüm modlar için üretilen yük setleri
        /// </summary>
        public List<LoadCase> LCaseAllModes;
        internal bool KutlesizSerbTumModBul;
        internal double[] SpectLoad;
        internal double[] EqQuakeLoad;
        internal double[][] TotalSpektLoad;
        public AnalDinamik DinAnal
        {
            get
            {
                return dinanal;
            }
            set
            {
                dinanal = value;
            }
        }
        public override Types Type
        {
            get
            {
                return Types.Response;
            }
        }

        /// <summary>
        /// Entries can be null: the equivalent and modal load sets are not set by the constructors.
        /// </summary>
        public override INamed[] DependsOn
        {
            get
            {
                return new INamed[]{ this.LCaseModal,this.LCaseEsdeger,this.DinAnal };
            }
        }


        /// <summary>
        /// Programcının kullanacağı ilk deprem analizinin tanımlandığı fonksiyon
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="DinAnal"></param>
        public AnalDeprem(string Name, AnalDinamik DinAnal)
        {
            this.Name = Name;
            this.DinAnal = DinAnal;
        }
        /// <summary>
        /// Copies the solution flags, force type, integer options and load-set references from
        /// the source case.
        /// </summary>
        public AnalDeprem(string Name, AnalDinamik DinAnal, AnalDeprem CopyFrom)
        {
            this.Name = Name;
            this.DinAnal = DinAnal;
            this.EsdegerDepYukuBul = CopyFrom.EsdegerDepYukuBul;
            this.KutlesizSerbTumModBul = CopyFrom.KutlesizSerbTumModBul;
            this.ForceType = CopyFrom.ForceType;
            this.DepYukDuzYap = CopyFrom.DepYukDuzYap;
            this.EsdTepeDepYuk = CopyFrom.EsdTepeDepYuk;
            this.LCaseModal = CopyFrom.LCaseModal;
            this.LCaseEsdeger = CopyFrom.LCaseEsdeger;
        }
        /// <summary>Spektrum, spektral ivmeyi veren çarpanı ve deprem doğrultusu (UX, UY ya da UZ).</summary>
        public Spectrum Spect;
        public double SpektrumCarpani = 1;
        public Restraint Yon = Restraint.UX;
        public AnalDeprem(string Name, AnalDinamik DinAnal, Spectrum Spect, double SpektrumCarpani, Restraint Yon)
        {
            this.Name = Name;
            this.DinAnal = DinAnal;
            this.Spect = Spect;
            this.SpektrumCarpani = SpektrumCarpani;
            this.Yon = Yon;
        }

        internal override void Reset()
        {
        }

        /// <summary>
        /// Modal yük setinin üretilmesi
        /// </summary>
        /// <param name="isim"></param>
        /// <param name="kutlesizModlar"></param>
        /// <returns></returns>
        internal LoadCase ModalYukSetiUret(string isim, bool kutlesizModlar)
        {
            return null;
        }

        /// <summary>
        /// Modal deprem yüklerinin toplamı
        /// </summary>
        /// <returns></returns>
        public double ToplamYuk(Vec3 ContDir, bool FromModal, FEModel MyMod)
        {
            double topyuk = 0;

            return topyuk;
        }
        /// <summary>
        /// Bu indirgeme SRSS sonuçlarının shell'lerdeki toplamlara denk gelmesi içindir.
        /// </summary>
        internal void SrssIndirge(FEModel mod)
        {
        }
        /// <summary>
        /// Modal yüklerle çözüm ve ilgili yük setlerinin üretilmesi
        /// </summary>
        private void ModalYukleriCoz(FEModel mod)
        {
        }
        /// <summary>
        /// Depremle çözülmüş yayılı yük durumu hesabı
        /// </summary>
        private void YayiliYukHesapla(FEModel mod)
        {
        }
        /// <summary>
        /// Yer değiştirme ve dönme sonucu bulma fonksiyonu
        /// </summary>
        private void YerDegistirmeBul(FEModel mod)
        {
        }
        /// <summary>
        /// Verilen eksen doğrultusunun oranlarını bulan fonksiyon
        /// </summary>
        internal List<Vec2> OranlariBul(Vec3 eksen, Joint dugum)
        {
            return null;
        }
    }
}
