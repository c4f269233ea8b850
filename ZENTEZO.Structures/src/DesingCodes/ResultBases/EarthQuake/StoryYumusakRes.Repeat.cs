/*
 * Stores a story result for a response-spectrum load case: the story's DeltaDisp with the
 * DeltaDispUst and DeltaDispAlt values beside it, plus the block, a ratio and a limit. Nothing is
 * computed here, so the caller sets Ratio.
 */
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class StoryYumusakRes : DesignResult
    {
        public StoryYumusakRes(FiniteElements.Loads.LoadCases.LoadCaseResponseSpectrumBZ load, FiniteElements.Loads.LoadCases.CaseDirection dir) : base(load, dir)
        {
        }

        public Story Kat { get; set; }
        public double DeltaDisp { get; set; }
        public double DeltaDispUst { get; set; }
        public double DeltaDispAlt { get; set; }
        public FeStructures.BuildingBlocks.BuildingBlock Block { get; set; }
        public double Ratio { get; set; }
        public double MaxLimit { get; set; }
    }
}
