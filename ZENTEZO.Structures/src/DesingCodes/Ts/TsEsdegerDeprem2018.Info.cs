/*
 * Ties the equivalent earthquake load class to the 2018 earthquake parameters through its public
 * Info field. CalculateFactor returns 0 for any pair of inputs.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;


namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsEsdegerDeprem2018 : EsdegerEarthQuakeBase
    {
        public TsEarthquakeInfo2018 Info;
        double CalculateFactor(double a, double b)
        {
            return 0;
        }
    }
}
