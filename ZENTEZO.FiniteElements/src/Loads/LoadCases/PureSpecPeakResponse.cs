using System;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Peak response of one load of a response-spectrum case: gives the coefficient with which the
    /// load's response enters the mode combination.
    /// </summary>
    public class PureSpecPeakResponse
    {
        public LoadCase Load { get; }
        public LoadCaseResponseSpectrum Spectrum { get; }

        public PureSpecPeakResponse()
        {
        }

        public PureSpecPeakResponse(LoadCase load, LoadCaseResponseSpectrum spectrum)
        {
            Load = load;
            Spectrum = spectrum;
        }

        /// <summary>
        /// Item1: the share of the load's mass taken into the modes (LoadCase.KütlekatılımOranı);
        /// 1 when there is no load.
        /// </summary>
        public Tuple<double> GetModCombinationCoefficent()
        {
            return Tuple.Create(Load == null ? 1.0 : Load.KütlekatılımOranı);
        }
    }
}
