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
        /// The rods of the group (mode 1): two rods, a to b and c to d; in RodGroupSimple one
        /// between the main frames' EndPoints and one between their OtherPoints.
        /// </summary>
        protected Frame[] createrodsinner(Vector3d a, Vector3d b, int mode, Vector3d c, Vector3d d)
        {
            var section = SectionSelector?.Section;
            return new Frame[] { new SteelBeam(a, b, section, Material), new SteelBeam(c, d, section, Material) };
        }

        /// <summary>
        /// Where the rods cross the members, as shares of their span: the middle (one span) or
        /// the thirds (two spans).
        /// </summary>
        double[] RodStations => RodSpanType == RodSpanType.TwoSpan ? new[] { 1 / 3.0, 2 / 3.0 } : new[] { 0.5 };

        /// <summary>
        /// The top rods, where the members climb (up a roof's slope, up a wall): at each station
        /// two ties from the rod point on the member next to the top one to the top member's two
        /// ends, which hand the rods' pull to the main frames.
        /// </summary>
        protected Frame[] CreateTopRodsOver(Frame[] frames)
        {
            int top = (frames[^1].StartPoint + frames[^1].EndPoint).Z >= (frames[0].StartPoint + frames[0].EndPoint).Z ? frames.Length - 1 : 0;
            var below = frames[top == 0 ? 1 : top - 1];
            return RodStations.SelectMany(s => new[] { frames[top].StartPoint, frames[top].EndPoint }.Select(end => (Frame)new SteelBeam(At(below, s), end, SectionSelector?.Section, Material))).ToArray();
        }

        /// <summary>
        /// The rods across the frames (purlins or girts, in order across the bay): from each frame
        /// to the next at each of the RodStations.
        /// </summary>
        protected Frame[] CreateRodsBetween(Frame[] frames)
        {
            return RodStations.SelectMany(s => Enumerable.Range(0, frames.Length - 1).Select(i => (Frame)new SteelBeam(At(frames[i], s), At(frames[i + 1], s), SectionSelector?.Section, Material))).ToArray();
        }

        /// <summary>
        /// The point a share (station) of the frame's span from its start.
        /// </summary>
        static Vector3d At(Frame frame, double station) => frame.StartPoint + (frame.EndPoint - frame.StartPoint) * station;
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
