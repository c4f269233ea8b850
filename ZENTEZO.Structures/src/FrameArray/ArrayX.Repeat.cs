/*
 * Declares an array frame with visibility flags for its first and last members; its segment point
 * generation returns null.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    public class ArrayX : ArrayFrame
    {
        public bool VisibleFirst { get; set; } = true;
        public bool VisibleLast { get; set; } = true;

        protected override Graphics.Vector3d[] GetSegmentPointsInner()
        {
            return null;
        }
    }
}
