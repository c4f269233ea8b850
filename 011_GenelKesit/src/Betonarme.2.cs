#region using

using Genel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#endregion

namespace GenelKesit
{
    public static partial class Betonarme
    {
        #region DEMIR Agirlikli Ground Struct Collection
        /// <summary>
        /// Demir is a struct. A Demir read from a List&lt;Demir&gt; is a copy, and changing its X,
        /// Y or Alan changes only that copy, so write the element back to keep a change.
        /// </summary>
        public struct Demir
        {
            #region Fileds
            public double X, Y;
            /// <summary>
            /// Alan is float while the coordinates are double, so areas carry only float precision,
            /// matching the Fi table.
            /// </summary>
            public float Alan;
            #endregion

            #region Cons - Op
            /// <summary>
            /// Equals π/4·10⁻⁶, the same value as Fi[1]. Multiplying by the diameter in millimetres
            /// squared gives the area in square metres, e.g. 16² · PIb4e6 ≈ 2.0106E-04.
            /// </summary>
            const float PIb4e6 = 0.0000007853982f;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(double X, double Y, float Alan) { this.X = X; this.Y = Y; this.Alan = Alan; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(double X, double Y, byte Cap_Diameter_MM) : this() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(double X, double Y, int Cap_Diameter_MM) : this() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(Vec2 p, int Cap_Diameter_MM) : this() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static public double operator %(Demir Vec1, Vec2 Vec2) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static public double operator %(Vec2 Vec1, Demir Vec2) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ToVecDblArr(IList<Demir> Donati, out Vec2[] DonatiYer, out double[] DonatiAlan)
            {
                DonatiYer = null; DonatiAlan = null;
            }
            #endregion

            #region Donati Ekleme
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static List<Demir> DikdKirisDemir(double B, double H, double PasPay, int UstDemSa, float UstDemAlan, int AltDemSa, float AltDemAlan) { return null; }
            #endregion
        }
        #endregion

        #region Malzeme
        public class Malzeme
        {
            /// <summary>
            /// Defaults to false when not set.
            /// </summary>
            public bool SabitBetonGer;
            #region Read Only
            public double EpsCu { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            public double Fcd { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            #endregion

            #region Cons
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Malzeme(IList<Vec2> CelikModel, IList<Vec2> BetonModel) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Malzeme(IList<Vec2> CelikModel, double EpsCu, double fcd) { }
            #endregion
        }
        #endregion

        #region Kesit Mekaniği
        public class KesitMekBil
        {
            public List<double> YKesim;
            internal double KesitAlan;
            internal double KesitAgMer;
            internal double KesitYuk;
            internal double AltNok;
            internal double UstNok;
            public double ALTNOK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            public double USTNOK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            /// <summary>
            /// Kesitin Alanı
            /// </summary>
            public double ALAN { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            /// <summary>
            /// Kesit Max Yüksekliği
            /// </summary>
            public double YUKSEKLIK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil(KesitMekBil kopya) { }
            #region Cons
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil(List<double> KayitBil) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil(IList<Vec2> Kesit) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private KesitMekBil(List<Vec2> KesimUstAlt, List<double> YKesim) { }
            #endregion
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<double> KayitBil() { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public double Genislik(double YVal) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            void DigerDegiskenAta() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil Reverse(double[] YeniYeriHesaplanacakNoktalar) { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil Reverse() { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void YBolumEkle(double YeniY) { }
            #region Basit Kesit
            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> BasitlestirilmisKesit(IList<Vec2> Kesit) { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> KesitParcala(List<Vec2> Kesit, List<double> SortedYVal, out bool SaatYonu) { SaatYonu = false; return null; }
            #endregion
            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> EsdegerAlanUstAltKesim(IList<Vec2> ArtiYYonuBasincKesit, out List<double> Ykesim) { Ykesim = null; return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerModel(double TEYer, double Egrilik, IList<Vec2> BetonModel) { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerElastik(double TEYer, double Egrilik, double BetonElast) { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Vec2 BetonBlokKuvvetAgMerGerBelli(List<double> YKesim, double TEYer, double[] SigBeton, List<Vec2> KesimUstAlt) { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerLimitA(double TEYer, double fcd) { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerLimitB(double BetonCalisYer, double fcd) { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 AlanAgMer(double KesimAltKotu) { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public double Alan(double KesimAltKotu) { return 0; }
        }
        #endregion

        #region Malzeme Modelleri
        #region STRESS STRAIN PARAMETRIC MODEL BASE CLASS
        /// <summary>
        /// The constructor is protected, so only derived classes create instances. A subclass that
        /// does not override StressBackBone gets this base implementation.
        /// </summary>
        public abstract class ParametrikMalz
        {
            #region STRESS STRAIN PARAMETRIC MODEL BASE CLASS
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual double StressBackBone(double ε) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected ParametrikMalz() { }
            #endregion
        }
        #endregion

        #region Konfine Parametrik Beton Malzemesi
        public class MalzBeton : ParametrikMalz
        {
            #region Public
            public double fcc;
            public double εcu, εcc, Ec, Esec;
            public double r;
            #endregion

            #region Private/Internal
            internal double εccNEG, εcuNEG, fccNEG;
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MalzBeton(double fcc, double εcc, double εcu) { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double StressBackBone(double εc) { return 0; }
        }
        #endregion

        #region Celik Model
        public class MalzCelik : ParametrikMalz
        {
            #region Read Only
            public double Fu { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            public double EpsSu { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
            #endregion

            #region Constructor
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MalzCelik(double EpsY, double EpsSu, double fy) { }

            /// <summary>
            /// GK is optional and is taken as 1.1 when omitted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MalzCelik(bool s420, double GK = 1.1) { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            void CelModAyarla(IList<Vec2> GerSD) { }
            #endregion

            #region Override Method
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double StressBackBone(double ε) { return 0; }
            #endregion
        }
        #endregion
        #endregion
    }
}
