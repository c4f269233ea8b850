using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public abstract partial class FrameResultBase
    {
        /// <summary>
        /// The frame the result belongs to (Frame), under the name the code results use.
        /// </summary>
        protected Frame _frame => Frame;
    }
}
