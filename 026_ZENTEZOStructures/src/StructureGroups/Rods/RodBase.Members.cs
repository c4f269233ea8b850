using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Rods
{
    // Members the rod groups read and call that no file declared.
    public abstract partial class RodBase
    {
        /// <summary>
        /// The elements the rod group draws: its rods.
        /// </summary>
        public StructureElement[] DrawingElements => ElementList?.GetAll() ?? new StructureElement[0];

        /// <summary>
        /// Replaces the group's rods: a new element list holds them, as the base rebuild does.
        /// </summary>
        protected void SetDrawingElements(IEnumerable<StructureElement> elements)
        {
            ElementList = new GroupElementList(this);
            ElementList.AddElements(elements.ToArray(), RodBeamsKey);
        }

        /// <summary>
        /// The elements the rod group depends on (the scaffold it hangs on, if any).
        /// </summary>
        public StructureElement[] DependedElements { get; set; }

        /// <summary>
        /// The rods of the group. Mode 1 lays two rods, a to b and c to d: in RodGroupSimple one
        /// between the main frames' EndPoints and one between their OtherPoints. Mode 2 is the top
        /// rod from a to b, its ends moved RodDistance along the directions c and d.
        /// </summary>
        protected Frame[] createrodsinner(Vector3d a, Vector3d b, int mode, Vector3d c, Vector3d d)
        {
            var section = SectionSelector?.Section;
            if (mode == 2)
                return new Frame[] { new SteelBeam(a + c * RodDistance, b + d * RodDistance, section, Material) };
            return new Frame[] { new SteelBeam(a, b, section, Material), new SteelBeam(c, d, section, Material) };
        }

        /// <summary>
        /// The rods across the frames (purlins or girts, in order across the bay): from each frame
        /// to the next at the middle of their span (one span) or at its thirds (two spans).
        /// </summary>
        protected Frame[] CreateRodsBetween(Frame[] frames)
        {
            var stations = RodSpanType == RodSpanType.TwoSpan ? new[] { 1 / 3.0, 2 / 3.0 } : new[] { 0.5 };
            Vector3d at(Frame frame, double station) => frame.StartPoint + (frame.EndPoint - frame.StartPoint) * station;
            return stations.SelectMany(s => Enumerable.Range(0, frames.Length - 1).Select(i => (Frame)new SteelBeam(at(frames[i], s), at(frames[i + 1], s), SectionSelector?.Section, Material))).ToArray();
        }
    }

    /// <summary>
    /// Tests on the elements a rod group is laid on.
    /// </summary>
    public static class ZENTEZOStructureObjectFinder
    {
        /// <summary>
        /// An element of a scaffold group.
        /// </summary>
        public static bool IsSignScaffold(StructureElement element)
        {
            return element?.ParentGroup is Scaffolds.ScaffoldBase;
        }

        /// <summary>
        /// A vertical member (its axis along global Z).
        /// </summary>
        public static bool IsFirstFrameVertical(Frame frame)
        {
            return System.Math.Abs(frame.Direction.Z) > 0.99999;
        }
    }

    /// <summary>
    /// Lines drawn while the rod geometry is worked out (kept only with IsDebug on).
    /// </summary>
    public static class _Debug
    {
        public static bool IsDebug { get; set; }

        public static List<(Vector3d Start, Vector3d End, string Name)> Lines { get; } = new List<(Vector3d, Vector3d, string)>();

        public static void Line(Vector3d start, Vector3d end, string name)
        {
            Lines.Add((start, end, name));
        }
    }

    internal static class RodVectorExtensions
    {
        /// <summary>
        /// The dot product of the two vectors; false when either has no length.
        /// </summary>
        public static bool Dot(this Vector3d a, Vector3d b, out double result)
        {
            result = a.Dot(b);
            return a.Length != 0 && b.Length != 0;
        }
    }
}
