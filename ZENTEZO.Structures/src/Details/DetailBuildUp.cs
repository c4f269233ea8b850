using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Details
{
    public static class BuildUp
    {
        /// <summary>
        /// The plates of a built-up member: flange covers, plates between its parts, stiffeners.
        /// </summary>
        public enum BuildupType
        {
            FlangeCover,
            IPlate,
            IStiff,
        }
    }

    /// <summary>
    /// The plates of one kind laid between two members of a built-up member (a stiffener at a
    /// point of them).
    /// </summary>
    public class DetailBuildUp : GroupFrameInnerPlateDetail
    {
        public DetailBuildUp(Frame frame1, Frame frame2, BuildUp.BuildupType type)
        {
            Type = type;
            CreateDetail(frame1, frame2);
        }

        public DetailBuildUp(Vector3d point, Frame frame1, BuildUp.BuildupType type, Frame frame2) : this(frame1, frame2, type)
        {
            Point = point;
        }

        public BuildUp.BuildupType Type { get; }

        public Vector3d Point { get; }
    }

    /// <summary>
    /// The battens of a group section's member joining its first two part members; the group's
    /// build-up setting is kept with it.
    /// </summary>
    public class DetailBuildUp_v2 : GroupFrameBattens
    {
        public DetailBuildUp_v2(Frame mainframe, Frame[] frames, BuildUpSectionParameter setting)
        {
            Setting = setting;
            CreateDetail(frames[0], frames[1]);
        }

        public BuildUpSectionParameter Setting { get; }
    }
}
