using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// The four visibility flags default to true, so all verticals show until one is cleared.
    /// </summary>
    public class ArrayDikme : ArrayFrame
    {
        public bool VisibleFirst { get; set; } = true;

        public bool VisibleLast { get; set; } = true;

        public bool VisibleCenter { get; set; } = true;

        public bool VisibleAllMids { get; set; } = true;

        /// <summary>
        /// Returns null whatever the visibility flags are set to.
        /// </summary>
        protected override Vector3d[] GetSegmentPointsInner() => null;
    }

}
