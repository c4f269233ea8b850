/*
 * Snow load case: a static case whose automatic load creation is left entirely to LoadCaseStatic.
 */
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public class LoadCaseSnow : LoadCaseStatic
    {
        public LoadCaseSnow()
        {
        }

        protected internal override void CreateAutomaticLoad(FeStructure yapı)
        {
            base.CreateAutomaticLoad(yapı);
        }
    }
}
