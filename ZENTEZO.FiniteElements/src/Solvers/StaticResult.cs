using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.FiniteElements.Solvers
{
    /// <summary>
    /// Results the static solver keeps while it runs (cleared by StaticSolver.Destroy).
    /// </summary>
    public static class StaticResult
    {
        /// <summary>
        /// Displacements of each solved combination.
        /// </summary>
        public static Dictionary<LoadCombination, double[]> CombinationResults;
    }
}

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Message log of a running analysis.
    /// </summary>
    public static class StLog
    {
        public static void WriteLine(string text)
        {
            System.Diagnostics.Trace.WriteLine(text);
        }
    }
}
