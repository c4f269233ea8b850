using System.Collections.Generic;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Frame that the design codes use.
    public partial class Frame
    {
        /// <summary>
        /// The design results of the frame's checked parts, which a code's result container
        /// calculates and lists.
        /// </summary>
        public List<FrameResultBase> Informations { get; } = new List<FrameResultBase>();
    }
}
