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
        /// The rods of the group. Mode 1 lays two rods, a to c and b to d: the group's two rod
        /// lines (p1start to p1end and p2start to p2end from calculatepointsandnormalfromtwoframe,
        /// or each main frame from its EndPoint to its OtherPoint in RodGroupSimple). Mode 2 is the
        /// top rod from a to b, its ends moved RodDistance along the directions c and d.
        /// </summary>
        protected Frame[] createrodsinner(Vector3d a, Vector3d b, int mode, Vector3d c, Vector3d d)
        {
            var section = SectionSelector?.Section;
            if (mode == 2)
                return new Frame[] { new SteelBeam(a + c * RodDistance, b + d * RodDistance, section, Material) };
            return new Frame[] { new SteelBeam(a, c, section, Material), new SteelBeam(b, d, section, Material) };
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
