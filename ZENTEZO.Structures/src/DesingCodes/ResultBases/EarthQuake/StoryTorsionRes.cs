/*
 * Holds a story torsion check result for a response-spectrum load case: the story, the block, a
 * displacement and its maximum, their ratio and a limit, all assigned by the caller.
 */
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class StoryTorsionRes : DesignResult
    {
        /// <summary>
        /// With no parameterless constructor, every instance starts from a load case and a
        /// direction, but the Direction property is still set separately.
        /// </summary>
        public StoryTorsionRes(FiniteElements.Loads.LoadCases.LoadCaseResponseSpectrumBZ load, FiniteElements.Loads.LoadCases.CaseDirection dir) : base(load, dir)
        {
        }
        public FiniteElements.Loads.LoadCases.CaseDirection Direction { get; set; }
        public Story Kat { get; set; }
        public FeStructures.BuildingBlocks.BuildingBlock Block { get; set; }
        public double DeltaDisp { get; set; }
        public double MaxDeltaDisp { get; set; }
        public double Ratio { get; set; }
        public double MaxLimit { get; set; }
    }
}
