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
            Displacementvector = displacement;
        }

        /// <summary>
        /// Groups these cases under "History".
        /// </summary>
        public override string Groupname { get { return "History"; } }

        /// <summary>
        /// The step's displacements at the given degrees of freedom.
        /// </summary>
        public override Numerics.LinearAlgebra.Vector GetDisplacment(int[] displacementindex)
        {
            return base.GetDisplacment(displacementindex);
        }

        public override double[] GetDisplacment()
        {
            return Displacementvector;
        }
    }
}
