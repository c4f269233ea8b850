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
            SelfWeightFactor = selfweightdactor;
        }

        public float SelfWeightFactor { get; set; }

        /// <summary>
        /// Gives every element of the structure its weight (unit weight times volume, scaled by
        /// the factor) as a load of the pattern.
        /// </summary>
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            foreach (var element in yapı.GetElementsAll())
            {
                var load = element.CreateSelfWeightLoad(pattern, SelfWeightFactor);
                if (load != null)
                    element.AddLoad(load);
            }
        }
    }
}
