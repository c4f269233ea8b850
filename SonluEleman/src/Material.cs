/*
 * Holds an isotropic material's name and elastic constants (E, Poisson ratio v, and G derived from
 * them), plus unit mass, unit weight and a thermal value. It also nests the stress-strain model
 * types that are built from a material. A MaterialModel receives its owning Material in its
 * constructor and copies E into E_Linear. The step-info objects belonging to a model carry pairs
 * of strain and stress values. MaterialModelConc adds concrete parameters, keeping positive and
 * NEG copies as separate fields. G is never stored: reading it combines E and v, and writing it
 * rewrites v from the current E.
 */
using System;
using Genel;

namespace SonluEleman
{
    /// <summary>
    /// [Serializable] makes runtime serialization include every instance field, including Model and
    /// Tag. Whatever is assigned to those fields must itself be serializable for saving to succeed.
    /// </summary>
    [Serializable]
    public class Material: INamed,IReset
    {
        #region 1. başlık: Enumlar
        public class MaterialModel
        {
            #region MaterialModelStep

            // İlk hesap özelliklerini tutar
            public class StepInfoBase
            {
                #region 2. başlık: Alanlar

                // Kod referansları
                protected static double StressArtMinKont = 10000;
                /// <summary>
                /// These are static and not readonly, so one assignment changes the value seen by
                /// every step-info object of every model at once.
                /// </summary>
                protected static double StrainArtMinCarp = 1E-3;
                protected static double EpsDegisimKabul = 0.000001;

                // Hesaplanan değişkenler
                public double εCurr;
                /// <summary>
                /// εCurr and σCurr are public, while εDene and σDene are internal. Code outside
                /// this assembly can therefore read and write only the first pair.
                /// </summary>
                public double σCurr;
                internal double εDene;
                internal double σDene;

                // Geçici sabitler
                public double ETegetMetodu;

                // Geçici
                protected double εSS;
                protected double σSS;
                #endregion 2. başlık: Alanlar

                // Constructor
                public StepInfoBase(MaterialModel mm)
                {
                }

                #region 4. başlık: Metotlar

                internal virtual void DenemeSifirla()
                {
                }

                internal virtual void DenemeKabul()
                {
                }

                // Gösterim
                public override string ToString()
                {
                    return null;
                }

                // Veriyi güncelle
                public virtual void Update(double DelStrain,MaterialModel mmb)
                {
                }

                internal void DenemeHesapla(ref double birimDegisim,MaterialModel model)
                {
                }
                #endregion 4. başlık: Metotlar
            }

            #endregion MaterialModelStep
            #region 2. başlık: Alanlar
            public double E_Linear;
            public Material Material;

            #endregion 2. başlık: Alanlar
            // Constructor
            protected MaterialModel(Material Mat)
            {
                // Malzemeyi değiştir
                Material=Mat;
                // E_Linear is a value copy of the material's E taken at construction. A later
                // change to Mat.E does not reach an existing model, which then needs rebuilding.
                // Material is assigned before E is read, so a null Mat stores null first and then
                // throws a NullReferenceException on Mat.E.
                E_Linear = Mat.E;
            }
            #region 4. başlık: Metotlar

            // Hesap temel özellikler
            public virtual StepInfoBase NewStepInfo()
            {
                return null;
            }

            // Modeli oluştur
            public static MaterialModel New(Material Mat)
            {
                return null;
            }

            #endregion 4. başlık: Metotlar
        }

        // Beton malzeme modeli
        public class MaterialModelConc:MaterialModel
        {
            #region StepInfo

            // İlk hesap özelliklerini tutar
            public class StepInfo: StepInfoBase
            {
                #region 2. başlık: Alanlar

                // Betona sıfır yükleme uygulandığında hemen mi ayrılsın?
                public static bool SifirGerilmeYuklemesiHemenAyril;
                #endregion 2. başlık: Alanlar

                // Constructor
                public StepInfo(MaterialModel mm) : base(mm)
                {
                }

                #region 4. başlık: Metotlar

                internal override void DenemeSifirla()
                {
                }

                internal override void DenemeKabul()
                {
                }

                // Update
                public override void Update(
                    double DELTAε,MaterialModel mmb)
                {
                }
                #endregion 4. başlık: Metotlar
            }
            #endregion StepInfo
            #region 2. başlık: Alanlar

            // Malzeme modeli için parametreler
            private double fcc;// beton basınç dayanımı
            /// <summary>
            /// Each NEG field is kept separately from its positive counterpart. Changing one never
            /// updates the other, so any code that sets them must keep both in step.
            /// </summary>
            private double fccNEG;// beton basınç dayanımı - NEGATIVE -
            private double Eps0;// beton basınç dayanımına karşılık gelen birim kısalma oranı
            private double EpsU;// en büyük birim kısalma
            private double EpsU_NEG;// en büyük birim kısalma - NEGATIVE -
            private double fcc085;// maksimum beton bas. dayanımının 0.85 katı
            private double fcc085NEG;// maksimum beton bas. dayanımının 0.85 katı - NEG -
            private double fcc0093NEG;// maksimum beton bas. dayanımının 0.93 katı - NEG -
            private double fcc0091NEG;// maksimum beton bas. dayanımının 0.91 katı - NEG -
            private double Eps0_NEG;// beton basınç dayanımına karşılık gelen birim kısalma oranı - NEG -
            private double EpsCcNEG1000;

            #endregion 2. başlık: Alanlar

            // Constructor
            public MaterialModelConc(Material Mat) : base(Mat)
            {
            }

            #region 4. başlık: Metotlar

            private double ZarfGerilmesi(ref double birimSekil,ref double gerilme)
            {
                return 0;
            }

            private double CekmeGerilmesi(ref double birimSekil)
            {
                return 0;
            }

            internal void BasincZarfi(ref double birimSekil,out double gerilme)
            {
                gerilme = 0;
            }

            // Akma fonksiyonu
            internal double AkmaFonksiyonu(double birimSekil)
            {
                return 0;
            }

            internal double YuklemeGerilmesi(ref double birimSekil,out double teget)
            {
                teget = 0;
                return 0;
            }

            internal double BosaltmaGerilmesi(ref double birimSekil,out double teget)
            {
                teget = 0;
                return 0;
            }

            internal double TekrarYuklemeGerilmesi(ref double birimSekil,out double teget)
            {
                teget = 0;
                return 0;
            }

            // Beton malzemesi
            internal static double[] ModelParametreleri(Material mat)
            {
                return null;
            }

            // Malzeme modeli
            public override StepInfoBase NewStepInfo()
            {
                // Nesneyi döndür
                return null;
            }
            #endregion 4. başlık: Metotlar
        }

        #endregion 1. başlık: Enumlar
        #region 2. başlık: Alanlar

        // Özellikler
        private string es;

        // Malzeme değerleri
        public double BirimKutle;
        public double BirimAgirlik;
        /// <summary>
        /// v is Poisson's ratio. Together with E it fixes G through the G property, so changing
        /// either one alters G on its next read.
        /// </summary>
        public double v;
        public double E;

        public double Thermal;
        public object Tag;

        /// <summary>
        /// Model is internal and the constructor does not set it, so it stays null until code in
        /// this assembly assigns it.
        /// </summary>
        internal FEModel Model;

        // Malzeme özellikleri
        internal byte ozellik;

        // Deformasyon dönüşüm için hazır matrislerimiz
        private double[,] _eplnstress;
        private double[,] _eplnstrain;
        private double[,] _gplnshear;

        #endregion 2. başlık: Alanlar
        #region 3. başlık: Özellikler

        public string Name
        {
            get => es; set => es = value;
        }

        /// <summary>
        /// Reads of Elastic and YeniTasarim always return true, and any assigned value is
        /// discarded.
        /// </summary>
        public bool Elastic { get => true; set { } }

        public bool YeniTasarim { get => true; set { } }

        public MaterialCON C
        {
            get
            {
                return null;
            }
        }

        public MaterialSTL S
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// G has no backing field. The getter computes it from E and v, and the setter keeps E and
        /// solves for v. Because the setter uses the current E, assign E before G; otherwise v is
        /// derived from the old modulus.
        /// </summary>
        public double G
        {
            get => CalcG(E, v);
            set => v = CalcV(E, value);
        }

        #endregion 3. başlık: Özellikler
        #region 4. başlık: Metotlar

        // G modül
        public static double CalcG(double E,double v)
        {
            // Computes the shear modulus from isotropic elasticity. For example, E = 200000 and v
            // = 0.3 give 200000 / 2.6 ≈ 76923. Because the arithmetic is in double, v = -1 yields
            // infinity rather than an exception.
            return E/(2*(1+v));
        }

        // Poisson oranı hesapla
        public static double CalcV(double E,double G)
        {
            // Inverse of CalcG, solving G = E/(2(1+v)) for v. For example, E = 200000 and G =
            // 76923.08 give 200000 / 153846.15 − 1 ≈ 0.3. A G of zero yields infinity without an
            // exception.
            return E/(2*G)-1;
        }

        // Düzlem gerilme elastiklik matrisi
        internal double[,] EPlaneStress
        {
            get
            {
                return null;
            }
        }

        // Düzlem şekil değiştirme elastiklik matrisi
        internal double[,] EPlaneStrain
        {
            get
            {
                return null;
            }
        }

        internal double[,] GPlnShear
        {
            get
            {
                return null;
            }
        }

        // Malzeme oluştur
        internal Material(string Name,double E,double v)
        {
            // Malzeme ismini ayarla
            this.Name=Name;
            // The constructor is internal, so only code in this assembly can create a plain
            // Material. Only Name, E and v are set here; BirimKutle, BirimAgirlik and Thermal stay
            // 0, and Model and Tag stay null.
            this.E=E;

            // Poisson
            this.v=v;
        }

        // İzotrop elastiklik matrisi
        internal double[,] IzotropMatris(double kesmeTerimi)
        {
            return null;
        }

        // Malzemenin anlık hali
        public override string ToString()
        {
            return null;
        }

        // Aynı mı
        public virtual bool Ayni(Material diger)
        {
            // Aynı olduğunu bildir
            return true;
        }

        // Dosyaya yaz
        public virtual string SaveStr()
        {
            return null;
        }

        public virtual int LoadFromStr(string savedata)
        {
            return 0;
        }

        // Dosyadan oku
        public virtual int LoadFromStr(string[] parcali)
        {
            return 0;
        }

        // Kayıttan malzeme tipini bul
        internal static System.Type TipBul(string[] parcali)
        {
            return null;
        }

        // Kayıttan yeni malzeme
        public static Material NewFromStr(string[] parcali)
        {
            // Sonucu döndür
            return null;
        }

        // Malzemeyi programdan oku
        protected static int LoadFromStr(
            Material mat,string[] parcali,bool CheckType)
        {
            // Hatalı olduğunu bildir
            return 0;
        }

        // Kopyalanıyor
        public Material Clone()
        {
            return null;
        }

        // Elastiklik matrisi
        internal double[,] ElastiklikMatrisi()
        {
            return null;
        }

        // Tüm hesap bilgilerini sıfırla (analiz bazında)
        public void Reset(FEModel fem)
        {
        }

        #endregion 4. başlık: Metotlar
    }
}
