global using VectorNt = ZENTEZO.Graphics.Vector3d;
global using GroupMoveMode = ZENTEZO.Structures.CopyOperations.MoveMode;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// A group's members laid side by side as an array: each from its first node to its last.
    /// </summary>
    public interface IFrameArray
    {
        FrameArrayNode[] FirstNodes { get; }
        FrameArrayNode[] LastNodes { get; }
        FrameArrayDirs Dirs { get; }
        void GetDirs(out Vector3d dir1, out Vector3d dir2, out Vector3d size, out Vector3d basepoint);
    }

    public class FrameArrayNode
    {
        public FrameArrayNode(Vector3d point)
        {
            Point = point;
        }

        public Vector3d Point { get; }
    }

    /// <summary>
    /// Dir1 runs along the members, Dir2 from the first member to the last.
    /// </summary>
    public class FrameArrayDirs
    {
        public Vector3d Dir1 { get; set; }
        public Vector3d Dir2 { get; set; }
    }

    /// <summary>
    /// The array of a group's straight members.
    /// </summary>
    public class ArrayLine : IFrameArray
    {
        public ArrayLine(Frame[] members)
        {
            FirstNodes = members.Select(m => new FrameArrayNode(m.Start)).ToArray();
            LastNodes = members.Select(m => new FrameArrayNode(m.End)).ToArray();
            Dirs = new FrameArrayDirs
            {
                Dir1 = (LastNodes[0].Point - FirstNodes[0].Point).Normalized,
                Dir2 = members.Length > 1 ? (FirstNodes[members.Length - 1].Point - FirstNodes[0].Point).Normalized : Vector3d.Zero,
            };
        }

        public FrameArrayNode[] FirstNodes { get; }
        public FrameArrayNode[] LastNodes { get; }
        public FrameArrayDirs Dirs { get; }

        /// <summary>
        /// The two directions, the array's size along them (member length, spread of the members)
        /// and its first node.
        /// </summary>
        public void GetDirs(out Vector3d dir1, out Vector3d dir2, out Vector3d size, out Vector3d basepoint)
        {
            dir1 = Dirs.Dir1;
            dir2 = Dirs.Dir2;
            basepoint = FirstNodes[0].Point;
            size = new Vector3d(LastNodes[0].Point.DistanceTo(basepoint), FirstNodes[FirstNodes.Length - 1].Point.DistanceTo(basepoint), 0);
        }

        /// <summary>
        /// Directions the start end extends in: along the line it is extended on (reversed when
        /// asked) and across the members.
        /// </summary>
        public void GetZZExtensionDirStart(RayD line, bool reverse, out Vector3d extenddir, out Vector3d dir2)
        {
            extenddir = reverse ? line.Direction.Negated() : line.Direction;
            dir2 = Dirs.Dir2;
        }

        public void GetZZExtensionDirFinish(RayD line, bool reverse, out Vector3d extenddir, out Vector3d dir2)
        {
            GetZZExtensionDirStart(line, reverse, out extenddir, out dir2);
        }
    }

    /// <summary>
    /// A group's array of members.
    /// </summary>
    public class FrameArrayGroup
    {
        public FrameArrayGroup(IFrameArray array)
        {
            IFrameArray = array;
        }

        public IFrameArray IFrameArray { get; }
    }

    /// <summary>
    /// A group of members in one line, extended along the lines given for its two ends.
    /// </summary>
    public abstract class SingleLineBeamGroup : FrameGroupBase
    {
        public RayD ExtendableStartLine { get; set; }
        public RayD ExtendableFinlishLine { get; set; }
    }

    /// <summary>
    /// The points a group's ends turn about (the far ends of its main frames) and how a move of
    /// its members is taken when it turns.
    /// </summary>
    public class FrameGroupData
    {
        readonly FrameGroupBase group;

        public FrameGroupData(FrameGroupBase group)
        {
            this.group = group;
        }

        public Vector3d[] RotatePoints => new[] { group.MainFrame1.End, group.MainFrame2.End };

        /// <summary>
        /// A group laid on an arc turns about its rotate points.
        /// </summary>
        public bool HasRotate() => group.ArcRadius != 0;

        /// <summary>
        /// The part of the move square to the radius from the first rotate point to the member's
        /// first node (the member turns about that point).
        /// </summary>
        public Vector3d CalculateRotateMind(Vector3d mind, int index)
        {
            var radius = (group.ArrayGroup.IFrameArray.FirstNodes[index].Point - RotatePoints[0]).Normalized;
            return mind - radius * mind.Dot(radius);
        }

        /// <summary>
        /// The move of the member's first node, along the members and across them.
        /// </summary>
        public Vector3d CreateControlMind(int index, CopyData data, DirectionControlMode control)
        {
            var array = group.ArrayGroup.IFrameArray;
            return data.GetMind(array.FirstNodes[index].Point, control, 0, array.Dirs.Dir1, array.Dirs.Dir2);
        }
    }

    public static class FrameGroupMoveExtensions
    {
        /// <summary>
        /// The move of the point under the copy, kept to the plane of the two directions (to dir1
        /// alone when they are parallel); a move shorter than the tolerance is none.
        /// </summary>
        public static Vector3d GetMind(this CopyData data, Vector3d point, DirectionControlMode mode, double tolerance, Vector3d dir1, Vector3d dir2)
        {
            var move = data.MovePoint(point) - point;
            var normal = dir1.Cross(dir2);
            var mind = normal.Length < 1e-9 ? dir1.Normalized * move.Dot(dir1.Normalized) : move - normal.Normalized * move.Dot(normal.Normalized);
            return mind.Length < tolerance ? Vector3d.Zero : mind;
        }
    }
}
