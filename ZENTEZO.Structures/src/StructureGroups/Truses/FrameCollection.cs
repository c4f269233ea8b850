using System.Collections.Generic;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    /// <summary>
    /// The frames of one member group of a truss (a chord, the verticals), with the split settings
    /// they are laid out by.
    /// </summary>
    public class FrameCollection : List<Frame>
    {
        public SplitInfo SplitInfo { get; set; } = new SplitInfo();

        /// <summary>
        /// The play a bolted chord end is given (its set-back from the chord end).
        /// </summary>
        public float GekTolerance { get; set; }
    }
}
