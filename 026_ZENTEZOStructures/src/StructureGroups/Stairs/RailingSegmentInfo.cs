using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    /// <summary>
    /// Holds a frame and the normal used to work out which side a stair railing segment lies on.
    /// </summary>
    public class RailingSegmentInfo
    {

        /// <summary>
        /// bir objenin sınırlarını dikey modelde bulmak için
        /// </summary>
        public RailingSegmentInfo(Frame frame, Vector3d refpoint)
        {
            Frame = frame;
            creatpoint(false, refpoint, out Vector3d p1, out Vector3d p2);
            P1 = p1;
            P2 = p2;
            Normal = calculateSideDir();
        }

        /// <summary>
        /// P1 is the end of the frame nearer refpoint (where the railing enters it), P2 the other.
        /// </summary>
        void creatpoint(bool ismasscenter, Vector3d refpoint, out Vector3d P1, out Vector3d P2)
        {
            bool startfirst = (Frame.StartPoint - refpoint).Length <= (Frame.EndPoint - refpoint).Length;
            P1 = startfirst ? Frame.StartPoint : Frame.EndPoint;
            P2 = startfirst ? Frame.EndPoint : Frame.StartPoint;
        }

        public Vector3d P1 { get; private set; }

        public Vector3d P2 { get; private set; }

        public Frame Frame { get; set; }

        public Vector3d Normal { get; set; }

        public void InterpoleMidPoints(RailingSegmentInfo nextsegments)
        {

        }

        /// <summary>
        /// The horizontal direction square to the segment, to the right of its run from P1 to P2.
        /// </summary>
        public Vector3d calculateSideDir()
        {
            return (P2 - P1).Cross(new Vector3d(0, 0, 1)).Normalize();
        }

    }
}
