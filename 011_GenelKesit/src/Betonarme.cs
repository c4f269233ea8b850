#region using

using Genel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#endregion

namespace GenelKesit
{
    public static partial class Betonarme
    {
        #region Hesap İçin Temel Fonksiyonlar
        /// <summary>
        /// These are public static fields, not constants. An assignment anywhere changes them for
        /// every later calculation in the process, and nothing here guards concurrent writes.
        /// </summary>
        public static int PoligonKapasiteKayit = 0;
        public static double BetonOrtGerCar = 0.85;
        public static double BetonBasincKisimCalisan = 0.85;
        public static double DemirAlanHatali = 1.11955192661e+20;
        #endregion

        #region Donati Alanlari - Fi - hazir tanimli demir cap ve alanlar.
        /// <summary>
        /// Bar cross-section area in square metres, indexed by bar diameter in millimetres: Fi[d] =
        /// π·d²/4·10⁻⁶. For example, Fi[16] = π·256/4·10⁻⁶ ≈ 2.0106E-04 m². Index 0 gives zero
        /// area. Valid indices are 0 to 40, and any larger diameter throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static float[] Fi = new float[]
        {
            0,
            7.853982E-07f,
            3.1415927E-06f,
            7.0685833E-06f,
            1.2566371E-05f,
            1.9634954E-05f,
            2.8274333E-05f,
            3.848451E-05f,
            5.0265484E-05f,
            6.361725E-05f,
            7.8539815E-05f,
            9.5033174E-05f,
            0.00011309733f,
            0.00013273228f,
            0.00015393805f,
            0.00017671459f,
            0.00020106194f,
            0.00022698008f,
            0.000254469f,
            0.00028352873f,
            0.00031415926f,
            0.00034636058f,
            0.0003801327f,
            0.00041547563f,
            0.00045238933f,
            0.0004908739f,
            0.00053092913f,
            0.00057255523f,
            0.0006157522f,
            0.0006605199f,
            0.00070685835f,
            0.0007547676f,
            0.00080424774f,
            0.0008552986f,
            0.0009079203f,
            0.00096211274f,
            0.001017876f,
            0.00107521f,
            0.0011341149f,
            0.0011945906f,
            0.001256637f
        };

        /// <summary>
        /// Double-precision form of Fi with the same indexing. Fi holds the same areas rounded to
        /// float's roughly seven significant digits. Keep both tables in step when editing, or
        /// float and double callers get different areas for the same diameter.
        /// </summary>
        public static double[] FiD = new double[]
        {
            0.0,
            7.85398163397447E-07,
            3.14159265358979E-06,
            7.06858347057703E-06,
            1.25663706143592E-05,
            1.96349540849362E-05,
            2.82743338823081E-05,
            3.84845100064749E-05,
            5.02654824574366E-05,
            6.36172512351932E-05,
            7.85398163397448E-05,
            9.50331777710911E-05,
            0.000113097335529232,
            0.000132732289614169,
            0.000153938040025900,
            0.000176714586764426,
            0.000201061929829747,
            0.000226980069221862,
            0.000254469004940773,
            0.000283528736986479,
            0.000314159265358979,
            0.000346360590058274,
            0.000380132711084365,
            0.000415475628437250,
            0.000452389342116930,
            0.000490873852123405,
            0.000530929158456675,
            0.000572555261116739,
            0.000615752160103599,
            0.000660519855417253,
            0.000706858347057703,
            0.000754767635024947,
            0.000804247719318986,
            0.000855298599939820,
            0.000907920276887449,
            0.000962112750161873,
            0.00101787601976309,
            0.00107521008569111,
            0.00113411494794591,
            0.00119459060652752,
            0.00125663706143592
        };
        #endregion

        #region Demir Alan Yardımcı (FiSec,FiAny,DemirAlanGerek...)
        /// <summary>
        /// A call with exactly one diameter binds here, not to the params overload below, because
        /// C# prefers the non-expanded form. The two overloads therefore must give the same answer
        /// for one bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float FiAny(int DemCapMM) { return 0; }
        /// <summary>
        /// Called with no arguments, DemCapMM is an empty array rather than null. An explicit null
        /// argument still arrives as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float FiAny(params int[] DemCapMM) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float FiTersMM(double DonatiAlan) { return 0; }
        /// <summary>
        /// Both DemirAlanGerekli overloads take only doubles, five against six. Argument count
        /// alone picks the overload, and a value passed in the wrong position is not caught by the
        /// compiler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(double M, double FaydaliYukseklik, double Genislik, double fcd, double fyd) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(double M, double Yukseklik, double PasPayi, double Genislik, double fcd, double fyd) { return 0; }
        /// <summary>
        /// Dikdortgen kesitlerde denge donati orani (ro denge)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DikdortgenKesitDengeliDonatiOrani(double EpsCu, double EpsYd, double Fcd, double Fyd) { return 0; }
        #endregion

        #region Kapasite Egrisi
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KapasEgri3D(IList<Vec2> Beton,
            IList<Vec2> Donati, IList<double> DonatiAlan,
            Malzeme mlz,
            int DilimSa, int DilimNoktaSa,
            bool SifirAcisiniOrtala, bool ForceN0Mmax,
            out List<List<Vec3>> KapsNok,
            out List<double> Acilar)
        { KapsNok = null; Acilar = null; }

        /// <summary>
        /// This overload takes the compression direction as an angle in radians. The next one takes
        /// it as a Vec2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4[] KapasEgri3D(IList<Vec2> Kesit,
            IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            Malzeme mlz,
            int NokSa,
            double BasincYonInRad,
            bool ForceN0Mmax) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4[] KapasEgri3D(IList<Vec2> Kesit,
           IList<Vec2> DonatiYer, IList<double> DonatiAlan,
           Malzeme mlz,
           int NokSa, Vec2 BasincYon,
           bool ForceN0Mmax)
        { return null; }

        /// <summary>
        /// DonatiYer here holds one double per bar instead of a Vec2, so bar positions are single
        /// coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4[] KapasEgri2D(IList<Vec2> Kesit,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            Malzeme mlz,
            int NokSa,
            bool ForceN0Mmax)
        { return null; }
        #endregion

        #region Elastik Eğrilik Yardımcı Metodlar
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CatKesEI(IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCo, double EpsCu, double EpsSy, double fyk, double fcd,
            double KesitN, Vec2 BasincYon) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 CatKesMomNorEgrTE2D(IList<Vec2> Kesit,
            IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCo, double fcd, double KesitN,
            Vec2 BasincYon)
        { return default(Vec4); }
        /// <summary>
        /// These KesitCevir overloads turn Vec2 bar positions into a List&lt;double&gt;, one
        /// coordinate per bar, for the 2D routines that take double positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void KesitCevir(
           Vec2 BasincYon,
           IList<Vec2> Kesit,
           IList<Vec2> DonatiYer,
           out List<Vec2> Kesit2,
           out List<double> DonatiYer2)
        { Kesit2 = null; DonatiYer2 = null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void KesitCevir(
           Vec2 BasincYon,
           IList<Vec2> Kesit,
           IList<Vec2> DonatiYer,
           Vec2 AgMer,
           out List<Vec2> Kesit2,
           out List<double> DonatiYer2)
        { Kesit2 = null; DonatiYer2 = null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void KesitCevir(
           Vec2 BasincYon,
           IList<Vec2> DonatiYer,
           Vec2 AgMer,
           out List<double> DonatiYer2)
        { DonatiYer2 = null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 CatKesMomNorEgrTE2D(IList<Vec2> Kesit,
            IList<double> DonatiYer,IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCo, double fcd, double KesitN)
        { return default(Vec4); }
        #endregion

        #region Dzgn GenelBilgi - Kesit Kapasite Parametrik Hesap - Donati bul Metodlari
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
            IList<Vec2> Kesit, IList<Demir> Donati,
            IList<Vec2> CelikModel, double EpsCu, double fcd,
            double KesitN,
            Vec2 BasincYon, out KesitMekBil mbil)
        { mbil = null; return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
            IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCu, double fcd,
            double KesitN,
            Vec2 BasincYon)
        { return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
            IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCu, double fcd,
            double KesitN,
            Vec2 BasincYon, out KesitMekBil mbil)
        { mbil = null; return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
           IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
           IList<Vec2> CelikModel, IList<Vec2> BetonModel,
           double KesitN,
           Vec2 BasincYon)
        { return default(Vec4); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
          IList<Vec2> Kesit, IList<double> DonatiYer,IList<double> DonatiAlan,
          IList<Vec2> CelikModel, double EpsCu, double fcd,
          double KesitN, out KesitMekBil mbil)
        { mbil = null; return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
          IList<Vec2> Kesit, IList<double> DonatiYer, IList<double> DonatiAlan,
          IList<Vec2> CelikModel, IList<Vec2> BetonModel, double KesitN)
        { return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
          KesitMekBil kmekbil, IList<double> DonatiYer, IList<double> DonatiAlan,
          IList<Vec2> CelikModel, double EpsCu, double fcd,
          double KesitN)
        { return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            IList<Vec2> Kesit, IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCMAX, double fcd,
            double KesitN,
            bool UcgenGer, out KesitMekBil mbil)
        { mbil = null; return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            IList<Vec2> Kesit, IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel,
            IList<Vec2> BetonModel, double KesitN)
        { return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            KesitMekBil kmekbil,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCMAX, double fcd,
            double KesitN,
            bool UcgenGer)
        { return default(Vec4); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            KesitMekBil kmekbil,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel,
            IList<Vec2> BetonModel, double KesitN)
        { return default(Vec4); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
           KesitMekBil kmekbil,
           IList<double> DonatiYer, IList<double> DonatiAlan,
           IList<Vec2> CelikModel,
           double KesitN, object[] other)
        { return default(Vec4); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(IList<Vec2> Kesit, double DonatiYer, double Moment, double fcd, double fyd) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(KesitMekBil kmekbil, double DonatiYer, double Moment, double fcd, double fyd) { return 0; }
        #endregion

        #region Element Kapasite Eğrisi (İdealize Stress strain)
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TesirEgrilik(KesitMekBil kmekbil, IList<double> DonatiYer, IList<double> DonatiAlan,
            double TEYer, IList<Vec2> CelikModel, double EpsCu, double fcd, bool BetonElastik, out double Egrilik, out double NTop, out double MTop)
        {
            Egrilik = 0; NTop = 0; MTop = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TesirEgrilik(KesitMekBil kmekbil,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            double TEYer, Malzeme mlz, out double Egrilik,out double NTop,out double MTop)
        { Egrilik = 0; NTop = 0; MTop = 0 ; }
        #endregion

        #region Elastik Gerilmeler - Malzeme Modelleri
        /// <summary>
        /// A call with three arguments can only reach this overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> CelikModel2D(double EpsY, double EpsSu, double fy) { return null; }
        /// <summary>
        /// Four or five arguments reach this overload. When EpsStrHard is omitted it is taken as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> CelikModel2D(double EpsY, double EpsSu, double fy, double fu, double EpsStrHard = 0) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2 YamukPrizmaAlanAgMer(double Y1, double f1, double Y2, double f2, double Sig1, double Sig2) { return default(Vec2); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec2 YamukPrizmaAlanAgMer(double Y1, double f1, double Y2, double f2, double Sig1, double Sig2, int ParcaSa) { return default(Vec2); }
        #endregion
    }
}
