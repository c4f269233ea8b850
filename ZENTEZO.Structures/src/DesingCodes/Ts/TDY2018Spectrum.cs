namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The horizontal design spectrum of the 2018 Turkish earthquake code, for the earthquake code
    /// whose values it is drawn from.
    /// </summary>
    public class TDY2018Spectrum : SpectrumBase
    {
        public EartQuakeCodeBase Code { get; }

        public TDY2018Spectrum(EartQuakeCodeBase code)
        {
            Code = code;
        }

        TsEarthquakeInfo2018 Info => (TsEarthquakeInfo2018)Code.GetEaCodeInfo();

        /// <summary>
        /// Köşe periyotları TA = 0.2 SD1/SDS, TB = SD1/SDS and the long-period corner TL = 6 s.
        /// </summary>
        public double TA => 0.2 * TB;
        public double TB => Info.Sd1 / Info.Sds;
        public double TL => 6;

        /// <summary>
        /// Yatay elastik tasarım spektral ivmesi Sae(T), in g (TBDY 2018, 2.3.4).
        /// </summary>
        public double Sae(double T)
        {
            var info = Info;
            if (T <= TA) return (0.4 + 0.6 * T / TA) * info.Sds;
            if (T <= TB) return info.Sds;
            if (T <= TL) return info.Sd1 / T;
            return info.Sd1 * TL / (T * T);
        }
    }
}
