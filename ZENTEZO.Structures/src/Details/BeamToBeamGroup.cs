using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Details
{
    /// <summary>
    /// The battens joining a group section's first two part members.
    /// </summary>
    public class BeamToBeamGroup : GroupFrameBattens
    {
        public void for_group_Initialiaze(Frame[] frames) => CreateDetail(frames[0], frames[1]);
    }
}
