namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// A design spectrum an earthquake code gives (GetSpectrum, GetVerticalSpectrum).
    /// </summary>
    public abstract class SpectrumBase
    {
    }
}
