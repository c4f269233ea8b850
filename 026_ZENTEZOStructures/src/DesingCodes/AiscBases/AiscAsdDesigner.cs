using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Connectors;
using BoltAnchorSizer = ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

using ZENTEZO.Structures.DesingCodes.Eurocode;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// AISC allowable strength design: its members are checked by 005's frame designers with the
    /// safety factors Ω.
    /// </summary>
    public class AiscAsdDesigner : SteelCodeBase
    {



        public AiscAsdDesigner(Structure yapı, CodeGroup group) : base(yapı, group)
        {
        }
        /// <summary>
        /// Null bolt distance setting, so consumers must handle the absence of bolt spacing rules.
        /// </summary>
        public override BoltAnchorSizer.BoltDistanceSetting BoltDistance => null;

        public override SteelStandart SteelStandartType => ZENTEZO.Structures.DesingCodes.SteelStandart.AISC;
        public override CodeDesignerType DesignType => CodeDesignerType.ASD;



        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            return CreateLoadCombination(Yapı);
        }

        /// <summary>
        /// The ASD combinations of ASCE 7-16 (2.4.1 and 2.4.5): D, D + L, then D + 0.7E and
        /// 0.6D + 0.7E, of the structure's cases.
        /// </summary>
        internal static LoadCaseBase[] CreateLoadCombination(Structure yapı)
        {
            var cases = yapı.LoadManager.LoadCases;
            return new LoadCaseBase[] { LoadHelper.Combine(cases, "D", 1, 0, 0), LoadHelper.Combine(cases, "D+L", 1, 1, 0),
                LoadHelper.Combine(cases, "D+0.7E", 1, 0, 0.7f), LoadHelper.Combine(cases, "0.6D+0.7E", 0.6f, 0, 0.7f) };
        }



        protected override DesignResultContainer_old[] GetContainers()
        {
            return null;
        }

        protected override void CalculateInner()
        {

        }









        /// <summary>
        /// Takes no action; the container is left unchanged for any combination set.
        /// </summary>
        public void Calculatesteel(SteelFrameResultContainer container, EartQuakeCodeBase ea, LoadCombination[] combinations)
        {
        }




        /// <summary>
        /// The structure's combinations meant for design.
        /// </summary>
        public override LoadCombination[] GetDesignCombinations()
        {
            return base.GetDesignCombinations();
        }

    }




}
