using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Windows.Controls;
using ZENTEZO.Structures.STProcessProgress;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.Serialization;
using ZENTEZO.Structures.Grids.Serialization;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.Spectrums;
using ZENTEZO.Structures.StructureElements.Walls.Serialization;
using ZENTEZO.Numerics.DataStructure;
using ZENTEZO.FiniteElements.Loads.Serialization;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.DesingCodes.Panels;
using ZENTEZO.Structures.StructureElements.Slabs;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FoundationElements;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using static ZENTEZO.Structures.StructureElements.Frames.Connections.FrameDetailsBase;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The concrete code designer, bound to one structure and one code group at construction.
    /// </summary>
    public class TsConcrete : CodeDesignerBase
    {
        public TsConcrete(Structure yapı, CodeGroup group) : base(yapı, group)
        {
        }

        /// <summary>
        /// Gives the default enum value, which is the first member of CodeDesignerType.
        /// </summary>
        public override CodeDesignerType DesignType => default;

        /// <summary>
        /// Returns null, so no load cases are added after analysis and callers must check for null.
        /// </summary>
        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            return default;
        }

        /// <summary>
        /// Static, so it needs no designer instance, and it returns null whatever structure or
        /// solver is passed in.
        /// </summary>
        internal static LoadCaseBase[] CreateLoadCombination(Structure yapı, Solver solver)
        {
            return default;
        }

        /// <summary>
        /// Returns null, so code that loops over the containers must check for null first.
        /// </summary>
        protected override DesignResultContainer_old[] GetContainers()
        {
            return default;
        }

        /// <summary>
        /// Takes no action, so running the design leaves every result unchanged.
        /// </summary>
        protected override void CalculateInner()
        {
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
