using ZENTEZO.Core.Controller;
using ZENTEZO.Core.Utilities;
using ZENTEZO.DataSharing;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.SectionDesigner.Builder;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.CodeMessages;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.Evrensel.StructuralFunctions;
using ZENTEZO.Structures.FeStructures.Shells.ShellLoads;
using ZENTEZO.StructuralElements.Structure;
using ZENTEZO.Core.Feedback;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Steel design code whose load cases and combinations are all returned as null.
    /// </summary>
    public class TsSteelGKT : SteelCodeBase
    {
        public AiscScalerValues ScalarValues;
        /// <summary>
        /// Both arguments are ignored, so ScalarValues stays unset after construction.
        /// </summary>
        public TsSteelGKT(Structure yapı, CodeGroup group) { }
        public override Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance { get => default; }

        public override CodeDesignerType DesignType => default;

        protected override ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseBase[] CreateLoadsAfterAnalysisInner(ZENTEZO.FiniteElements.Solvers.Solver solver)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any structure; callers must not enumerate the result directly.
        /// </summary>
        internal static LoadCase[] CreateLoadCases(Structure a)
        {
            return null;
        }

        protected override void CalculateInner()
        {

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
