/*
 * ArrayDikme extends ArrayFrame with four visibility properties and matching private flags, and
 * overrides the segment-point hook.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    public class ArrayDikme : ArrayFrame
    {
        private bool firstFlag;
        
        /// <summary>
        /// Each Visible getter returns true whatever was assigned, and its setter drops the value
        /// without touching the private flags.
        /// </summary>
        public bool VisibleFirst { get => true; set { } }
        public bool VisibleLast { get => true; set { } }
        public bool VisibleCenter { get => true; set { } }
        public bool VisibleAllMids { get => true; set { } }

        private bool lastFlag;
        private bool centerFlag;
        private bool allMidsFlag;

        /// <summary>
        /// Returns null instead of a point array.
        /// </summary>
        protected override Vector3d[] GetSegmentPointsInner()
        {
           



            return null;
        }
    }
}
