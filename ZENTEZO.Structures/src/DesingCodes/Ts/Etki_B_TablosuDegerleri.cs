using System;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Elastic design spectrum of the 2007 earthquake code: the spectral acceleration coefficient
    /// A(T) = A0·I·S(T) and the reduced acceleration Sar = A(T)·g / Ra(T). The spectrum periods TA
    /// and TB are the given ones, or those of the site class (Z1..Z4) where they are 0.
    /// </summary>
    public static class Etki_B_TablosuDegerleri
    {
        static readonly float[] TA = { 0.10f, 0.15f, 0.15f, 0.20f };
        static readonly float[] TB = { 0.30f, 0.40f, 0.60f, 0.90f };

        static double S(ZeminSınıfı zemin, double T, double ta, double tb)
        {
            if (ta == 0) ta = TA[(int)zemin];
            if (tb == 0) tb = TB[(int)zemin];
            if (T <= ta) return 1 + 1.5 * T / ta;
            if (T <= tb) return 2.5;
            return 2.5 * Math.Pow(tb / T, 0.8);
        }

        /// <summary>
        /// A(T); st, where given, is the period used in place of T.
        /// </summary>
        public static double InterpolateA_t(ZeminSınıfı zemin, double T, float ta, float tb, float ye, double? st, float a0, float I, float cz, float zemingerilmearttırım)
        {
            return a0 * I * S(zemin, st ?? T, ta, tb);
        }

        /// <summary>
        /// Sar in m/s²: A(T)·g divided by Ra(T) = 1.5 + (R - 1.5)·T/TA up to TA, R beyond.
        /// </summary>
        public static double InterpolateSar(ZeminSınıfı zemin, double R, double T, float ta, float tb, float ye, float a0, float I, float cz, float zemingerilmearttırım)
        {
            double tA = ta == 0 ? TA[(int)zemin] : ta;
            double ra = T <= tA ? 1.5 + (R - 1.5) * T / tA : R;
            return a0 * I * S(zemin, T, ta, tb) * ZENTEZO.FiniteElements.Calculate.Gravity / ra;
        }
    }
}
