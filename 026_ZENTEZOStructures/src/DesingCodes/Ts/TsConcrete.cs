using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Windows.Controls;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The concrete code designer, bound to one structure and one code group at construction.
    /// </summary>
    public partial class TsConcrete : CodeDesignerBase
    {

        /// <summary>
        /// Returns null, so code that loops over the containers must check for null first.
        /// </summary>
        protected override DesignResultContainer_old[] GetContainers()
        {
            return default;
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers must check for null before counting
        /// combinations.
        /// </summary>
        public override LoadCombination[] GetDesignCombinations()
        {
            return default;
        }
    }
}
