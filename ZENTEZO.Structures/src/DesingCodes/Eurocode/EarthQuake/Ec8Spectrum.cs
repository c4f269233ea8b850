using System;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Ts;

namespace ZENTEZO.Structures.DesingCodes
{
    // The spectrum values the EC8 codes (EarthquakeEc8, EsdegerDepremEc8) read from their code
    // values (TsEarthquakeInfoEc8).
    public abstract partial class EartQuakeCodeBase
    {
        private TsEarthquakeInfoEc8 Ec8Info => (TsEarthquakeInfoEc8)GetEaCodeInfo();

        /// <summary>
        /// Reduced spectral acceleration Sar(T) in m/s²: A(T)·g / Ra(T), with the spectrum periods
        /// TA, TB of the code values (EN 1998-1's TB, TC) and R given, or the code's for the
        /// direction. Past TC, EN 1998-1 3.2.2.5 (4): ag 2.5 / q TC / T up to TD, ag 2.5 / q
        /// TC TD / T² beyond, not under β ag (TD 2.0 s of Table 3.2's type 1 spectrum, β 0.2).
        /// </summary>
        protected double CalculateEc8Sar(bool xdirection, double T, double? userR)
        {
            var info = Ec8Info;
            var R = info.calculate_Ra(T, xdirection, userR);
            if (T > info.Tb)
            {
                double ag = info.A0 * info.I * ZENTEZO.FiniteElements.Calculate.Gravity, TD = 2.0;
                return Math.Max(ag * 2.5 / R * info.Tb / T * Math.Min(1, TD / T), 0.2 * ag);
            }
            return Etki_B_TablosuDegerleri.InterpolateSar(ZeminSınıfı.ZA, R, T, info.Ta, info.Tb, info.ye, info.A0, info.I, info.Cz, info.DepremZeminGerilmeArttırım);
        }

        /// <summary>
        /// Elastic spectrum at T = 0 normalized by the design ground acceleration ag (which holds
        /// I already): S(0) = 1 + 1.5·0/TA = 1.
        /// </summary>
        protected double calculateat0(bool xdirection)
        {
            return 1;
        }

        /// <summary>
        /// Vertical elastic spectrum normalized by ag (EN 1998-1, 3.2.2.3, type 1: avg/ag = 0.9,
        /// TB = 0.05, TC = 0.15, TD = 1.0, 5% damping).
        /// </summary>
        protected static double verticalNormalizedStrengthResponseSpectrum(double T)
        {
            const double avg = 0.9, TB = 0.05, TC = 0.15, TD = 1.0;
            if (T <= TB) return avg * (1 + T / TB * (3.0 - 1));
            if (T <= TC) return avg * 3.0;
            if (T <= TD) return avg * 3.0 * TC / T;
            return avg * 3.0 * TC * TD / (T * T);
        }
    }
}
