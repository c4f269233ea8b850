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

        public override string Name { get; set; }

        /// <summary>
        /// The ground motion (acceleration record and its direction).
        /// </summary>
        public Solvers.TimeHistory.TimeHistoryFunction Function { get; set; }

        public float TimeStep { get; set; } = 0.01f;

        public double DampingRatio { get; set; } = 0.05;

        /// <summary>
        /// With a modal case the motion is solved on its modes, else on the whole structure.
        /// </summary>
        public LoadCaseModal ModalCase { get; set; }
    }
}
