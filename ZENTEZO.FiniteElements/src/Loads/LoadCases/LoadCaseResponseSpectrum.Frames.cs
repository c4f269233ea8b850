namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class LoadCaseResponseSpectrum
    {
        /// <summary>
        /// The spectrum case of one mode only, on the same modal case, direction, damping and sign
        /// load.
        /// </summary>
        public LoadCaseResponseSpectrum CalculateSingleMode(int mode)
        {
            return new LoadCaseResponseSpectrum(ModalCase, Direction, SönümOranı)
            {
                MassEffectiveMode = mode,
                SignLoad = SignLoad
            };
        }
    }
}
