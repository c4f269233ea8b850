using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// A member's section sizes and the bolt layouts at its end that the end plate bolts are laid
    /// out from.
    /// </summary>
    public class FrameBoltLayout
    {
        readonly Frame frame;

        public FrameBoltLayout(Frame frame)
        {
            this.frame = frame;
        }

        public float Height => (float)frame.Height;

        public float Width => (float)frame.Width;

        /// <summary>
        /// Thickness of the top flange (the section's thickest wall).
        /// </summary>
        public float WebTopFlangeThickness => frame.Section?.GetMaxThicknes() ?? 0f;

        BoltLayoutPoint at(float y, float z, float grip, float distance) =>
            new BoltLayoutPoint { Point = frame.DrawEnd + frame.DirectionY * y + frame.DirectionZ * z, A = grip, Distance = distance };

        /// <summary>
        /// Bolts on both sides of the web at each flange (the two T-stubs): depth is the distance
        /// between the flanges' mid planes, width the flange width; the grip is both thicknesses.
        /// </summary>
        public BoltLayoutPoint[] CreateTType(float depth, float width, float t1, float t2)
        {
            return new[] { 1f, -1f }.SelectMany(z => new[] { -1f, 1f }.Select(y => at(y * width / 4, z * depth / 2, t1 + t2, width / 2))).ToArray();
        }

        /// <summary>
        /// Four bolts, two at each flange, inside the section's height and width.
        /// </summary>
        public BoltLayoutPoint[] CreateIType(float height, float width)
        {
            return new[] { -1f, 1f }.SelectMany(z => new[] { -1f, 1f }.Select(y => at(y * width / 4, z * height / 2, width / 2, width / 2))).ToArray();
        }

        /// <summary>
        /// Two bolts on the web at half height above and below the axis, with the given grip.
        /// </summary>
        public BoltLayoutPoint[] CreateITypeWithWidth(float halfheight, float width)
        {
            return new[] { at(0, halfheight, width, width), at(0, -halfheight, width, width) };
        }
    }

    /// <summary>
    /// A bolt of a layout: its point, grip length A and slot distance.
    /// </summary>
    public class BoltLayoutPoint
    {
        public Vector3d Point;
        public float A;
        public float Distance;
    }
}
