using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;

// Members of SteelGroupSectionDoubleAngelsRectangle that nothing calls, written against an API no
// part holds (DetailBuildUp, BuildUp): left out of the build (ZENTEZO.Structures.csproj); moved
// here unchanged from SteelGroupSectionDoubleAngelsRectangle.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SteelGroupSectionDoubleAngelsRectangle
    {
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            // Needs at least five frames. Frame 1's P2 anchors the stiffener detail with frames 3
            // and 4.
            var detail = new DetailBuildUp(mainframe, frames[0], BuildUp.BuildupType.FlangeCover);
            var detail2 = new DetailBuildUp(frames[1], frames[2], BuildUp.BuildupType.IPlate);
            var detail3 = new DetailBuildUp(frames[1].P2, frames[3], BuildUp.BuildupType.IStiff, frames[4]);

            return new DetailBase[3] { detail, detail2, detail3 };
        }
    }
}
