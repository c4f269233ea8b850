using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSystems
{
    // Members FrameSystemCreater calls that no file declared.
    public partial class FrameSystemCreater
    {
        /// <summary>
        /// The frames of a that lie on b's line and share an end with it.
        /// </summary>
        private Frame[] GetFramesOnSameLine(Frame b, Frame[] a)
        {
            return a.Where(f => f != b && f.CheckNodeConnection(b) != -1 && b.IsOnSameLine(f) && b.IsParallel(f)).ToArray();
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Line tests between members that the frame systems use.
    public partial class Frame
    {
        /// <summary>
        /// The member's axis from its start to its end.
        /// </summary>
        public Vector3d Direction2 => End - Start;

        /// <summary>
        /// Both ends of the other member lie on this member's axis line.
        /// </summary>
        public bool IsOnSameLine(Frame other)
        {
            bool online(Vector3d p) => (p - Start).Cross(DirectionX).Length <= ModelCenter.Settings.Nodes.PositionTolerance;
            return online(other.Start) && online(other.End);
        }

        /// <summary>
        /// The two members' axes are parallel.
        /// </summary>
        public bool IsParallel(Frame other)
        {
            return DirectionX.Cross(other.DirectionX).Length < 1e-6;
        }
    }
}
