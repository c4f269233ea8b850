using System.Linq;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    // Members BraceGroup.cs reads that no file declared.
    public abstract partial class BraceGroup
    {
        /// <summary>
        /// Element-list key of the brace's posts (dikme).
        /// </summary>
        protected static string DikmeKey = "Dikme";

        /// <summary>
        /// The group's frames as one set, by element-list key.
        /// </summary>
        public BraceFrameSet FrameGroup => new BraceFrameSet(ElementList);

        /// <summary>
        /// The brace's members (diagonals and posts).
        /// </summary>
        public StructureElements.Frames.SteelBeam[] DiagonalFrames => Frames;

        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value?.FirstOrDefault();
        }
    }

    /// <summary>
    /// The frames of a group's element list.
    /// </summary>
    public class BraceFrameSet
    {
        readonly GroupElementList list;

        public BraceFrameSet(GroupElementList list)
        {
            this.list = list;
        }

        public StructureElement[] Frames => list?.GetAll() ?? new StructureElement[0];

        public StructureElement[] GetChildren(string key) => list?.GetElements(key) ?? new StructureElement[0];
    }
}
