using ZENTEZO.FiniteElements.Loads.TimeFunctions;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.Linear;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics.Linear.Solvers;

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
    }

    /// <summary>
    /// Single result case built from one displacement array.
    /// </summary>
    public class TimeHistoryResult : LoadCase
    {
        internal TimeHistoryResult()
        { }

        public TimeHistoryResult(double[] displacement)
        { }

        public override string Groupname
        {
            get { return null; }
        }

        public override Vector GetDisplacment(int[] displacementindex)
        {
            return null;
        }

        public override double[] GetDisplacment()
        {
            return null;
        }
    }
}
