using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;

// Members of SteelGroupSectionDoubleChannel that nothing calls, written against an API no part
// holds (CoverPlate, BeamToBeamGroup): left out of the build (ZENTEZO.Structures.csproj); moved
// here unchanged from SteelGroupSectionDoubleChannel.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SteelGroupSectionDoubleChannel
    {
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var detail0 = new Connections.CoverPlate();
            detail0.for_group_Initialiaze(frames);
            var detail1 = new BeamToBeamGroup();
            detail1.for_group_Initialiaze(frames);
            // The cover plate detail always comes first in the returned array, and the
            // beam-to-beam detail second.
            return new DetailBase[]{detail0,detail1 };
        }
    }
}
