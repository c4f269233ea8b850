using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;

namespace ZENTEZO.Structures.AutoConnections
{
    public static class AutoConnectionExtensions
    {
        /// <summary>
        /// The items that are set (nulls dropped), in order.
        /// </summary>
        public static T[] RemoveNull<T>(this T[] items) where T : class
        {
            return items.Where(item => item != null).ToArray();
        }
    }

    public abstract partial class AutoConnectionCreaterBase
    {
        /// <summary>
        /// Distance (in model units) within which two members are taken to meet.
        /// </summary>
        public double Tolerance { get; set; } = 0.01;

        /// <summary>
        /// Distance of a point from a frame's axis (the segment between its ends).
        /// </summary>
        protected static double DistanceToAxis(Frame frame, Vector3d point)
        {
            var axis = frame.EndPoint - frame.StartPoint;
            var t = Math.Max(0, Math.Min(1, Vector3d.Dot(point - frame.StartPoint, axis) / Vector3d.Dot(axis, axis)));
            return point.DistanceTo(frame.StartPoint + axis * t);
        }

        /// <summary>
        /// True where the point lies on the frame's axis.
        /// </summary>
        protected bool IsOnAxis(Frame frame, Vector3d point) => DistanceToAxis(frame, point) < Tolerance;

        /// <summary>
        /// True where the point lies on the frame's axis between its ends (not at an end).
        /// </summary>
        protected bool IsInside(Frame frame, Vector3d point) =>
            IsOnAxis(frame, point) && point.DistanceTo(frame.StartPoint) >= Tolerance && point.DistanceTo(frame.EndPoint) >= Tolerance;

        /// <summary>
        /// The joints of the members: each member end joins the main frame nearest to it of
        /// those it meets; the ends of several members at one point of a main frame make one
        /// joint.
        /// </summary>
        protected (Frame main, Frame[] subs, Vector3d point)[] FindJoints(IEnumerable<Frame> members, IEnumerable<Frame> mains, Func<Frame, Vector3d, bool> meets)
        {
            var ends = members.SelectMany(f => new[] { f.StartPoint, f.EndPoint }.Select(p => (
                frame: f,
                point: p,
                main: mains.Where(m => m != f && meets(m, p)).OrderBy(m => DistanceToAxis(m, p)).FirstOrDefault())))
                .Where(e => e.main != null).ToList();
            return ends.GroupBy(e => e.main).SelectMany(m => m.GroupBy(e => m.First(o => o.point.DistanceTo(e.point) < Tolerance)))
                .Select(j => (j.Key.main, j.Select(e => e.frame).Distinct().ToArray(), j.Key.point)).ToArray();
        }

        /// <summary>
        /// The joints of the groups' members on the frames they span between: the group's main
        /// frames, each the model member it lies along where there is one (each end joins the
        /// nearest), or, for a group with none, the model frames their ends lie on.
        /// </summary>
        protected (Frame main, Frame[] subs, Vector3d point)[] FindJoints(FrameGroupBase group)
        {
            var frames = group.GetGroupFrames();
            if (group.MainFrames?.Length > 0)
                return FindJoints(frames, group.MainFrames.Select(m => Structure?.Elements.OfType<Frame>().FirstOrDefault(f => IsOnAxis(f, m.StartPoint) && IsOnAxis(f, m.EndPoint)) ?? m).ToArray(), (m, p) => true);
            return FindJoints(frames, Structure?.Elements.OfType<Frame>().Except(frames).ToArray() ?? new Frame[0], IsOnAxis);
        }
    }

    public partial class PurlinGirtConnectionCreater
    {
        /// <summary>
        /// The connection types of the creater that are set.
        /// </summary>
        ConnectionTypeLinker[] GetNotNullArray()
        {
            return new[] { ctg, cth, cti, ctj }.RemoveNull();
        }
    }
}
