using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Members FrameGroupBase.cs reads and calls that no file declared.
    public abstract partial class FrameGroupBase
    {
        /// <summary>
        /// The group's split (IcontainSplitInfo), as the split editor edits it.
        /// </summary>
        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value?.FirstOrDefault();
        }

        /// <summary>
        /// The first (true) or second (false) main frame the group spans between.
        /// </summary>
        Frame mainframe(bool first)
        {
            return first ? MainFrame1 : MainFrame2;
        }

        /// <summary>
        /// The objects moved together with the group (its sub-groups).
        /// </summary>
        public GroupLayerList Layers { get; } = new GroupLayerList();

        /// <summary>
        /// The group's elements.
        /// </summary>
        public StructureElements.StructureElement[] Frames => ElementList?.GetAll() ?? new StructureElements.StructureElement[0];
    }

    /// <summary>
    /// Objects that move with a group; the groups among them take part in its dependencies.
    /// </summary>
    public class GroupLayerList : List<IMoveObject>
    {
        public void SetDependedElements()
        {
            foreach (var group in this.OfType<StructureGroup>())
                group.SetDependedElements();
        }
    }

    public static class FrameGroupPointExtensions
    {
        /// <summary>
        /// Whether the point is none of the given points.
        /// </summary>
        public static bool IsExcistOtherThan(this Graphics.Vector3d point, Graphics.Vector3d[] points)
        {
            return points.All(p => p.DistanceTo(point) > 1e-6);
        }
    }
}
