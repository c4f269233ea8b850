using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class EdgeBase
    {
        /// <summary>
        /// The edge's split, as the split editor edits it (IcontainSplitInfo).
        /// </summary>
        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value != null && value.Length > 0 ? value[0] : SplitInfo;
        }
    }
}
