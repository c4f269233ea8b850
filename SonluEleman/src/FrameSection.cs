using System;
using Genel;

// Bu objet çubuk elemanın tüm kesit özelliklerini tutar.

namespace SonluEleman
{
    [Serializable]
    public partial class FrameSection: Section
    {
        #region 1. başlık: Enumlar

        /// <summary>
        /// Kesit türleri
        /// </summary>
        public enum Type { None, Gen, Rect, Circ, Pipe, Tee, Box, Poli, Fiber }

        #endregion 1. başlık: Enumlar
        #region 2. başlık: Alanlar

        /// <summary>
        /// Public and without a check, so any value, including a negative one, is accepted.
        /// </summary>
        public double PasPay;

        #region 2.1 EkAlanlar

        /// <summary>
        /// I1Over and I3Over are plain fields that start at zero.
        /// </summary>
        public double I1Over;

        public double I3Over;

        /// <summary>
        /// Static, so a change applies to every frame section in the process.
        /// </summary>
        public static double FiberTol = 0.03;

        /// <summary>
        /// Static and shared by all sections; a change affects every instance.
        /// </summary>
        public static double UnknownProperty2 = 7.854E-07;

        public static double UnknownProperty4 = 9.81E-14;

        /// <summary>
        /// Minimum etriye hacmi
        /// </summary>
        public static double MinEtriyeHacmi = 0.001;

        #endregion

        /// <summary>
        /// Six factors that all start at 1, so a new section starts with no modification.
        /// </summary>
        public double[] EkCarp=new double[6]{1,1,1,1,1,1};

        #endregion 2. başlık: Alanlar
        #region 3. başlık: Özellikler

        /// <summary>
        /// Metotlarda kullanabilmek için döndürür
        /// </summary>
        public virtual Vec2 Size => default;

        
        #endregion 3. başlık: Özellikler
        #region 4. başlık: Metotlar

        /// <summary>
        /// Kesit tipi
        /// </summary>
        public virtual Type SecType => default;

        // Constructor
        protected FrameSection()
        {
        }

        /// <summary>
        /// Takes the target model so the copy can belong to another model.
        /// </summary>
        public virtual FrameSection Clone(FEModel TargetModel)

        {
            // Sonucu döndür
            return null;
        }

        // Basitleştirme yapmayacaksak 
        protected FrameSection CloneBase(FrameSection kopy)
        {
            // Sonucu döndür
            return null;
        }
        /// <summary>
        /// Elemanı sıfırla
        /// </summary>
        public override void Reset(FEModel fem)

        {
        }

        /// <summary>
        /// Aynı mı
        /// </summary>
        public virtual bool Ayni(FrameSection karsi,Material MatChk=null)
        {
            return true;
        }

        /// <summary>
        /// Fiber dahil
        /// </summary>
        public bool Ayni(
            Type tip,Material m,params double[] p)
        {
            return true;
        }

        /// <summary>
        /// Kesme alanları
        /// </summary>
        public virtual double ShearArea2()

        {
            // Sonucu döndür
            return 0;
        }

        /// <summary>
        /// Virtual like ShearArea2, so a section type can give its own value on each axis.
        /// </summary>
        public virtual double ShearArea3()

        {
            // Sonucu döndür
            return 0;
        }


        /// <summary>
        /// Each shape overrides this; the base gives 0.
        /// </summary>
        public virtual double Area()
        {
            // Hatalı olduğunu bildir
            return 0;
        }

        /// <summary>
        /// Atalet Momentleri
        /// </summary>
        public virtual double I1()
        {
            // Hatalı olduğunu bildir
            return 0;
        }

        public virtual double I2()

        {
            // Hatalı olduğunu bildir
            return 0;
        }

        public virtual double I3()

        {
            // Hatalı olduğunu bildir
            return 0;
        }

        /// <summary>
        /// Modifikasyon faktörü uygulanmış alan
        /// </summary>
        protected double Amod(double A)

        {
            // Sonucu döndür
            return 0;
        }

        /// <summary>
        /// Modifikasyon faktörü uygulanmış
        /// </summary>
        protected double I1mod(double I1)
        {
            // Sonucu döndür
            return 0;
        }

        /// <summary>
        /// I1mod, I2mod and I3mod are protected, so only derived sections apply the factors.
        /// </summary>
        protected double I2mod(double I2)
        {
            // Sonucu döndür
            return 0;
        }

        protected double I3mod(double I3)

        {
            // Sonucu döndür
            return 0;
        }

        /// <summary>
        /// C2 and C3 are virtual, so a section type can give its own value.
        /// </summary>
        public virtual double C2()
        {
            // Sonucu döndür
            return 0;
        }

        /// <summary>
        /// Burulma modifiye edilmiş
        /// </summary>
        public virtual double C3()
        {
            // Sonucu döndür
            return 0;
        }
        /// <summary>
        /// Kesit çevresini verir
        /// </summary>
        /// <returns></returns>
        public virtual Vec2[] Cevre()
        {
            // Sonucu döndür
            return null;
        }

        /// <summary>
        /// Örselenme sınırını ver
        /// </summary>
        public Vec3[] HasarSiniri()
        {
            return null;
        }

        #endregion 4. başlık: Metotlar
        #region 5. başlık: İşleçler

        /// <summary>
        /// Tanımını yaz
        /// </summary>
        public override string ToString()

        {
            return null;
        }
        #endregion 5. başlık: İşleçler

        /// <summary>
        /// Kesiti çiz
        /// </summary>
        public void GenDrawing(nDrawing.DrawingBase dbase)

        {
        }
    }
}
