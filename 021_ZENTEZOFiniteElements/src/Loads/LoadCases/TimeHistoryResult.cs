using ZENTEZO.FiniteElements;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Result case for step-by-step ground-motion runs.
    /// </summary>
    public class TimeHistoryResult : LoadCase
    {
        public TimeHistoryResult() { }

        /// <summary>
        /// Displacement of every degree of freedom at this time step.
        /// </summary>
        public double[] Displacementvector;

        public TimeHistoryResult(double[] displacement)
        {
        }

        /// <summary>
        /// Groups these cases under "History".
        /// </summary>
        public override string Groupname { get { return "History"; } }

        /// <summary>
        /// Always returns null for the indexed request.
        /// </summary>
        public override Numerics.LinearAlgebra.Vector GetDisplacment(int[] displacementindex)
        {
            return null;
        }

        public override double[] GetDisplacment()
        {
            return Displacementvector;
        }
    }
}
