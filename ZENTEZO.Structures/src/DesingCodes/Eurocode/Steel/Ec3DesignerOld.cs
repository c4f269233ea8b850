/*
 * A minimal steel designer with the same bolt distances and design type as Ec3Designer. It turns
 * off beam results, returns null design combinations and does no calculation.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Connections.Connectors;
using BoltAnchorSizer = ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;

using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel
{
    public class Ec3DesignerOld : SteelCodeBase
    {

        public Ec3DesignerOld() {

            IncludeResultOnBeams = false;
    }

        public override BoltAnchorSizer.BoltDistanceSetting BoltDistance
        {
            get => new BoltAnchorSizer.BoltDistanceSetting(1.2f, 1.1f);
        }
        public override CodeDesignerType DesignType
        {
            get => CodeDesignerType.EuroCode3;

        }

        protected override LoadCombination[] GetDesignCombinations_inner()
        {
            // Returns null rather than an empty array.
            return null;
        }

        protected override void CalculateInner()
        {
        }
    }
}
