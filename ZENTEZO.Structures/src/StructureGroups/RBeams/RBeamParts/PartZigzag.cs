/*
 * A concrete RBeamPart whose createbeams override returns null for any pair of frames, so it
 * builds no steel beams.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.RBeams.RBeamParts
{
    public class PartZigzag : RBeamPart
    {
        public PartZigzag() : base()
        {
        }

        public override SteelBeam[] createbeams(Frame fr1, Frame fr2)
        {
            return null;
        }
    }
}
