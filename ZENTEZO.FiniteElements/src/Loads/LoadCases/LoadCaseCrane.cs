/*
 * Crane case that holds a set of static cases, shown as separate results and animated step by
 * step.
 */
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public class LoadCaseCrane : LoadCaseBase
    {
        public LoadCaseCrane()
        {
        }

        public override bool IsMultiResultContainer()
        {
            return true;
        }

        public LoadCaseStatic[] LoadCases { get; set; }

        protected internal override void CreateAutomaticLoad(FeStructure yapı)
        {
        }

        /// <summary>
        /// The stored LoadCaseStatic array is returned through array covariance, so writing a
        /// non-static case into it throws ArrayTypeMismatchException.
        /// </summary>
        public override LoadCase[] GetMultiResults()
        {
            return LoadCases;
        }

        public override bool IsMultiStepAnimation()
        {
            return true;
        }
    }
}
