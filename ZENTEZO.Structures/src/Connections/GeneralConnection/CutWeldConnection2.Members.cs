using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.GeneralConnection
{
    public partial class CutWeldConnection2
    {
        /// <summary>
        /// How the welded member joins the main one.
        /// </summary>
        public FrameJoin Join => new FrameJoin(Main, WeldedEndFrame);

        /// <summary>
        /// The joint's memory: the parts it keeps by name (a stiffener for each way the welded
        /// member may join the main one), so that the sizes given them stay on a rebuild.
        /// </summary>
        public Dictionary<string, ConnectionElement> Memory { get; } = new Dictionary<string, ConnectionElement>();

        /// <summary>
        /// The part kept under the name (a stiffener plate, made the first time it is asked for),
        /// one of the joint's parts.
        /// </summary>
        public ConnectionElement GetMemoryByName(string name)
        {
            if (!Memory.TryGetValue(name, out var part))
                Memory[name] = part = new StiffenerPlate();
            AddConnectionElementsInner(part);
            return part;
        }

        /// <summary>
        /// The point in the joint's axes (local: origin at the welded member's start, X along the
        /// main member, Z global Z made square to it, Y = Z x X), or as it is (global).
        /// </summary>
        public Vector3d ToBasis(Vector3d point, SpatialBasis basis)
        {
            if (basis == SpatialBasis.global || Main == null || WeldedEndFrame == null)
                return point;
            var x = Main.DirectionX.Normalize();
            var z = (Vector3d.ZAxis - x * x.Dot(Vector3d.ZAxis));
            z = z.Length < 1e-9 ? Vector3d.XAxis : z.Normalize();
            var y = z.Cross(x);
            var d = point - WeldedEndFrame.DrawStart;
            return new Vector3d(d.Dot(x), d.Dot(y), d.Dot(z));
        }
    }

    public static class CutWeldConnection2Extensions
    {
        /// <summary>
        /// The point in the joint's axes (CutWeldConnection2.ToBasis).
        /// </summary>
        public static Vector3d To(this Vector3d point, SpatialBasis basis, CutWeldConnection2 connection)
        {
            return connection.ToBasis(point, basis);
        }
    }

    /// <summary>
    /// How a welded member's end joins a main member: against its web (the welded member runs
    /// across the web, along the main section's width axis DirectionY) or against its flange
    /// (along its depth axis DirectionZ).
    /// </summary>
    public class FrameJoin
    {
        public FrameJoin(Frame main, Frame welded)
        {
            if (main == null || welded == null)
                return;
            var way = welded.DirectionX.Normalize();
            JoinType = System.Math.Abs(way.Dot(main.DirectionY.Normalize())) >= System.Math.Abs(way.Dot(main.DirectionZ.Normalize())) ? FrameJoinType.Web : FrameJoinType.Flange;
        }

        public FrameJoinType JoinType { get; }
    }

    public enum FrameJoinType
    {
        Web,
        Flange,
    }
}
