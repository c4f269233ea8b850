/*
 * A frame part made from one main frame and one subframe, both passed to FramePartBase.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class FrameTopFramePart : FramePartBase
    {
        internal FrameTopFramePart() { }
        /// <summary>
        /// The single subframe is wrapped in a one-element array because the base constructor takes
        /// an array of other frames; MainFrame and SubFrame are not assigned here.
        /// </summary>
        public FrameTopFramePart(Frame MainPart, Frame subframe1): base(MainPart, new Frame[] { subframe1 })
        {

        }
        public Frame MainFrame { get; set; }
        public Frame SubFrame { get; set; }
        public float L { get; set; }

        protected override System.Drawing.Color GetColor()
        {
            return default(System.Drawing.Color);
        }

        protected override void Setup(Frame partframe)
        {
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
