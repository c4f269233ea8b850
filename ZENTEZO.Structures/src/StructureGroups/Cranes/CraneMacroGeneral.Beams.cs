/*
 * Gives CraneMacroGeneral public arrays of frames for its left and right beams.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using System.Numerics;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public partial class CraneMacroGeneral:CranemakroBase
    {
        public Frame[] BeamLeft;
        public Frame[] BeamRight;
    }
}
