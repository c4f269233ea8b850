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
    }
}
