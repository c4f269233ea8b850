using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    /// <summary>
    /// Self-weight load; the factor passed in scales the weight.
    /// </summary>
    public class AutomaticSelfWeightLoad : AutomaticLoad
    {
        public AutomaticSelfWeightLoad(float selfweightdactor)
        {
            
        }

        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
        }
    }
}
