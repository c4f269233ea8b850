using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // The frame and the results under the names the design containers use.
    public abstract partial class FrameResultContainerBase
    {
        /// <summary>
        /// The frame the container designs (ParentFrame).
        /// </summary>
        protected Frame _frame => parentFrame;

        /// <summary>
        /// The results of the last Calculate; null until it has run.
        /// </summary>
        public FrameResultBase[] Results { get; protected set; }
    }
}
