/*
 * Abstract base; each concrete subclass must override createbeams to turn two frames into steel
 * beams.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.RBeams.RBeamParts
{
    public abstract class RBeamPart
    {
        protected RBeamPart()
        {
        }

        public abstract SteelBeam[] createbeams(Frame fr1, Frame fr2);
    }
}
