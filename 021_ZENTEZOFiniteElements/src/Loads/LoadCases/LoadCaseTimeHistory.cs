using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Container case whose step results come from GetMultiResults and are played back as animation
    /// steps.
    /// </summary>
    public class LoadCaseTimeHistory : LoadCaseBase
    {
        public override bool IsMultiResultContainer()
        {
            return true;
        }

        public override LoadCase[] GetMultiResults()
        {
            return Results;
        }

        public override bool IsMultiStepAnimation()
        {
            return true;
        }

        public LoadCaseTimeHistory()
        {
        }

        /// <summary>
        /// One result for each time step.
        /// </summary>
        public TimeHistoryResult[] Results { get; set; }
    }
}
