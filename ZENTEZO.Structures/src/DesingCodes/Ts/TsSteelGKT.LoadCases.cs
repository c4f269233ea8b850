using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.Ts;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The GKT code's AISC factors (ASD); its CreateLoadCases and GetDesignCombinations_inner give null.
    /// </summary>
    public partial class TsSteelGKT : AISC360_16DesignCodeBase
    {
        public AiscScalerValues ScalarValues;

        /// <summary>
        /// Returns null for any structure; callers must not enumerate the result directly.
        /// </summary>
        internal static LoadCase[] CreateLoadCases(Structure a)
        {
            return null;
        }



        /// <summary>
        /// No design combinations are produced; the null result must be handled by the base class
        /// or caller.
        /// </summary>
        protected override LoadCombination[] GetDesignCombinations_inner()
        {
            return null;
        }
    }


}
