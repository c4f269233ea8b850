using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Connectors;
using BoltAnchorSizer = ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;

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
    public class AiscAsdDesigner : AISC360_16DesignCodeBase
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
        /// The ASD combinations of ASCE 7-16 (2.4.1 and 2.4.5): D, D + L, with snow D + S, D +
        /// 0.75L + 0.75S and D + 0.75L + 0.75(0.6W) + 0.75S, D + 0.6W, D + 0.75L + 0.75(0.6W) and
        /// 0.6D + 0.6W with each wind case, then D ± 0.7E and 0.6D ± 0.7E, of the structure's cases.
        /// </summary>
        internal static LoadCaseBase[] CreateLoadCombination(Structure yapı)
        {
            var cases = yapı.LoadManager.LoadCases;
            return new LoadCaseBase[] { LoadHelper.Combine(cases, "D", 1, 0, 0), LoadHelper.Combine(cases, "D+L", 1, 1, 0) }
                .Concat(LoadHelper.Snow(cases, "D+S", 1, 0, 1)).Concat(LoadHelper.Snow(cases, "D+0.75L+0.75S", 1, 0.75f, 0.75f)).Concat(LoadHelper.Snow(cases, "D+0.75L+0.45{0}+0.75S", 1, 0.75f, 0.75f, 0.45f))
                .Concat(LoadHelper.Wind(cases, "D+0.6{0}", 1, 0, 0.6f)).Concat(LoadHelper.Wind(cases, "D+0.75L+0.45{0}", 1, 0.75f, 0.45f)).Concat(LoadHelper.Wind(cases, "0.6D+0.6{0}", 0.6f, 0, 0.6f)).Concat(new LoadCaseBase[] {
                LoadHelper.Combine(cases, "D+0.7E", 1, 0, 0.7f), LoadHelper.Combine(cases, "D-0.7E", 1, 0, -0.7f), LoadHelper.Combine(cases, "0.6D+0.7E", 0.6f, 0, 0.7f), LoadHelper.Combine(cases, "0.6D-0.7E", 0.6f, 0, -0.7f) }).ToArray();
        }



        protected override DesignResultContainer_old[] GetContainers()
        {
            // The columns and braces, under the designer's ASD combinations (ASCE 7-16, 2.4.1).
            var members = Yapı.Elements.Where(e => e is SteelColumn || e is Frame brace && brace.DesingTyper?.DesingType.HasFlag(FrameDesignType.Çapraz) == true).ToArray();
            var info = new DesignAnalysisInformation("D+0.7E", new Dictionary<string, float>() { { "D", 1 }, { "E", 0.7f } }, STSolver, Yapı, null, null);
            return new[] { GetDesignResultContainer(null, "D+0.7E", DesignResultDataNames.V, "Kolon üstü Dizayn Sonuçları", STSolver, members, new StructureElement[0], info, null) };
        }

        protected override void CalculateInner()
        {
            foreach (var container in GetContainers())
                Calculatesteel(container.Group, Group.EartQuakeCode, container.DesignInfos.ToArray());
            Group.EartQuakeCode?.SetCalculated();
        }









        /// <summary>
        /// Checks each member of the container under the combinations.
        /// </summary>
        public void Calculatesteel(SteelFrameResultContainer container, EartQuakeCodeBase ea, LoadCombination[] combinations)
        {
            // Each member's AISC 360-16 checks with the safety factors Ω.
            CheckMembers(container, AiscCodeType.Asd, ea, combinations);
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
