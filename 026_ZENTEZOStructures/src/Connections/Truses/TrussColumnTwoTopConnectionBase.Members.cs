using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public abstract partial class TrussColumnTwoTopConnectionBase
    {
        /// <summary>
        /// The frames of side 1: top frame first, then the bottom frame and the sub frames.
        /// </summary>
        public Frame[] Side1Frames => new[] { TopFrame1, BottomFrame1 }.Concat(SubFrames1 ?? new Frame[0]).Where(x => x != null).ToArray();

        /// <summary>
        /// The frames of side 2, in the same order as Side1Frames.
        /// </summary>
        public Frame[] Side2Frames => new[] { TopFrame2, BottomFrame2 }.Concat(SubFrames2 ?? new Frame[0]).Where(x => x != null).ToArray();
    }
}
