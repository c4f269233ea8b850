using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    public partial class ConnectionHaunchCornerTopBoltedTwoSide
    {
        /// <summary>
        /// The joint's bolt groups in their fixed order (null where a group was not made).
        /// </summary>
        public new Connector[] Bolts { get; set; } = new Connector[0];
    }

    /// <summary>
    /// Where a beam meets its column: at the column's top end (Forward), or below it.
    /// </summary>
    public enum Relational
    {
        Forward,
        Backward,
    }

    public static class FrameRelations
    {
        /// <summary>
        /// Forward when the column's top end is within half the beam's height of the beam's
        /// axis (the beam sits on the column's top).
        /// </summary>
        public static Relational IsItClosest(this Frame column, Frame beam)
        {
            var top = column.DrawStart.Z > column.DrawEnd.Z ? column.DrawStart : column.DrawEnd;
            var onaxis = beam.DrawStart + beam.DirectionX * (top - beam.DrawStart).Dot(beam.DirectionX);
            return (top - onaxis).Length <= beam.Height / 2 ? Relational.Forward : Relational.Backward;
        }

        /// <summary>
        /// The horizontal plane through the column's top (or bottom) end.
        /// </summary>
        public static PlaneD GetStandartHorizontalPlaneOf(this Frame column, RelationalFrameCenterType type)
        {
            var top = column.DrawStart.Z > column.DrawEnd.Z;
            var end = (type == RelationalFrameCenterType.Top) == top ? column.DrawStart : column.DrawEnd;
            return new PlaneD(end, new Vector3d(0, 0, 1));
        }

        /// <summary>
        /// The frame's top (H1) or bottom (H2) face.
        /// </summary>
        public static PlaneD GetFace(this Frame frame, RelationalFrameCenterType type)
            => frame.GetPlaneFromSide(type == RelationalFrameCenterType.Top ? Utility.ReferanceSide.H1 : Utility.ReferanceSide.H2);

        public static PlaneD GetPlane(this PlaneD plane) => plane;
    }

    /// <summary>
    /// How an end plate is held: its support type, the member it closes and the one it meets,
    /// and the plane it lies on.
    /// </summary>
    public class EndPlateConstraints
    {
        public SupportType Support { get; private set; }
        public Frame Child { get; private set; }
        public Frame Parent { get; private set; }
        public PlaneD? Plane { get; set; }

        public void Set(SupportType support, Frame child, Frame parent)
        {
            Support = support;
            Child = child;
            Parent = parent;
        }
    }
}
