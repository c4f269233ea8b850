using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;

// Members of FourChannel that nothing calls, written against an API no part holds
// (BeamToBeamGroup): left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from
// FourChannel.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class FourChannel
    {
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var arayeri = AraMesafe;
            // The spacing is 70 only while the detail is initialised. The previous value is put
            // back right after.
            AraMesafe = 70;
            var detail2 = new BeamToBeamGroup();
            detail2.for_group_Initialiaze(frames);
            AraMesafe = arayeri;
            return new DetailBase[]{
                detail2};
        }
    }
}
