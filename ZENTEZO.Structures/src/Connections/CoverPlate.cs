using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// The plates a group section's first two part members are covered with between them (the
    /// group inner plate detail).
    /// </summary>
    public class CoverPlate : Details.GroupFrameInnerPlateDetail
    {
        public void for_group_Initialiaze(Frame[] frames) => CreateDetail(frames[0], frames[1]);
    }
}
