using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutFrameFrameEnd
    {
        /// <summary>
        /// Cuts the end of the first frame against the second, with the default cut type.
        /// </summary>
        public CutFrameFrameEnd(Frame frame1, Frame frame2) : this(frame1, frame2, default(FrameFrameCutType))
        {
        }
    }
}
