using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.StructureElements.RetainWalls;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    // Values the callers of FoundationContinuous (its rebar info) set and read under these names.
    public partial class FoundationContinuous : ICoverElement
    {
        /// <summary>
        /// Distances from the footing's top and bottom faces to its bars; null until its rebar info sets one.
        /// </summary>
        public Cover Cover { get; set; }

        /// <summary>
        /// The footing's plan axes: its X along the strip, its Y across it, its Z up, at its start.
        /// </summary>
        public LocateSystem CrossSection => LocateSystem.FromAxes(DrawStart, DirectionX, DirectionY, DirectionZ);
    }
}
