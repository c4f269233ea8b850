namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The TDY 2007 spectrum coefficient S(T) of a local site class (Table 2.4: TA, TB of Z1 to Z4,
    /// the classes ZA to ZD): 1 + 1.5 T / TA up to TA, 2.5 up to TB, 2.5 (TB / T)^0.8 beyond.
    /// </summary>
    public abstract class TsEarquake2007Spectrum : SpectrumBase
    {
        public abstract ZeminSınıfı Zemin { get; }

        public double S(double T) => Etki_B_TablosuDegerleri.InterpolateA_t(Zemin, T, 0, 0, 0, null, 1, 1, 1, 1);
    }

    public class TsEarquake2007SpectrumA : TsEarquake2007Spectrum
    {
        static readonly TsEarquake2007SpectrumA instance = new TsEarquake2007SpectrumA();
        public static TsEarquake2007SpectrumA GetInstance() => instance;
        public override ZeminSınıfı Zemin => ZeminSınıfı.ZA;
    }

    public class TsEarquake2007SpectrumB : TsEarquake2007Spectrum
    {
        static readonly TsEarquake2007SpectrumB instance = new TsEarquake2007SpectrumB();
        public static TsEarquake2007SpectrumB GetInstance() => instance;
        public override ZeminSınıfı Zemin => ZeminSınıfı.ZB;
    }

    public class TsEarquake2007SpectrumC : TsEarquake2007Spectrum
    {
        static readonly TsEarquake2007SpectrumC instance = new TsEarquake2007SpectrumC();
        public static TsEarquake2007SpectrumC GetInstance() => instance;
        public override ZeminSınıfı Zemin => ZeminSınıfı.ZC;
    }

    public class TsEarquake2007SpectrumD : TsEarquake2007Spectrum
    {
        static readonly TsEarquake2007SpectrumD instance = new TsEarquake2007SpectrumD();
        public static TsEarquake2007SpectrumD GetInstance() => instance;
        public override ZeminSınıfı Zemin => ZeminSınıfı.ZD;
    }
}
