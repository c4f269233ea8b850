using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public static class TsEarthQuakeBase
    {
        /// <summary>
        /// The combination whose loads give the storey masses: none, so the analysis model's mass
        /// source gives them (w = g + n q by its dead and live scales, TDY 2007 2.7.1.2).
        /// </summary>
        public static LoadCombination GetMassLoadcombination() => null;
    }
}
