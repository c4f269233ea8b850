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
          
        }

        void creatpoint(bool ismasscenter, Vector3d refpoint, out Vector3d P1, out Vector3d P2)
        {
            // Both points are the default vector, whatever ismasscenter is.
            P1 = default(Vector3d);
            P2 = default(Vector3d);
        }

        public Frame Frame { get; set; }

        public Vector3d Normal { get; set; }

        public void InterpoleMidPoints(RailingSegmentInfo nextsegments)
        {

        }

        public Vector3d calculateSideDir()
        {
            // The default vector has zero length, so normalizing it or using it as a direction
            // gives no usable side.
            return default(Vector3d);
        }

    }
}
