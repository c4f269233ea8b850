using System;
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
        public GroupFrameList Frames => new GroupFrameList(this);

        /// <summary>
        /// The side the group's members face (the first main frame's -Z, set as the members are
        /// laid).
        /// </summary>
        public Graphics.Vector3d NormalVector { get; set; }

        /// <summary>
        /// What holds the group (a container or another group); none at the top.
        /// </summary>
        public object Parent { get; set; }

        /// <summary>
        /// The outermost holder up the Parent chain (the group itself when nothing holds it).
        /// </summary>
        public object GetTopmostParent()
        {
            object top = this;
            while (top is FrameGroupBase group && group.Parent != null)
                top = group.Parent;
            return top;
        }

        /// <summary>
        /// The group's grip points: the ends of its main frames.
        /// </summary>
        /// <summary>
        /// The group's members as an array (none while it has no members).
        /// </summary>
        public FrameArrayGroup ArrayGroup => GetGroupFrames() is { Length: > 0 } members ? new FrameArrayGroup(new ArrayLine(members)) : null;

        public FrameGroupData FrameGroupData => new FrameGroupData(this);

        /// <summary>
        /// Lengthens (or shortens) the members at their start or end by the move's part along
        /// them; the group's StartExtend/EndExtend keep the total.
        /// </summary>
        public void Extend(Graphics.Vector3d mind, bool start)
        {
            var members = GetGroupFrames();
            foreach (var member in members)
            {
                var dir = member.Direction.Normalized;
                if (start)
                    member.Start += dir * mind.Dot(dir);
                else
                    member.End += dir * mind.Dot(dir);
            }
            if (members.Length == 0)
                return;
            var along = (float)mind.Dot(members[0].Direction.Normalized);
            if (start)
                StartExtend -= along;
            else
                EndExtend += along;
        }

        /// <summary>
        /// Moves the group (its main frames and members) by the vector.
        /// </summary>
        public void Move(Graphics.Vector3d mind)
        {
            foreach (var frame in (MainFrames ?? new Frame[0]).Concat(GetGroupFrames()).Distinct())
            {
                frame.Start += mind;
                frame.End += mind;
            }
        }

        public Graphics.Vector3d[] Points => MainFrames?.SelectMany(f => f.Points).ToArray() ?? new Graphics.Vector3d[0];

        /// <summary>
        /// The side each part of the main frames faces (the local Z axis of the part's first
        /// frame).
        /// </summary>
        Graphics.Vector3d[] CreateMeshFramesNormal()
        {
            return GetFramesParted(MainFrames).Select(part => part[0].LocalCoordinateSystem.ZAxis).ToArray();
        }

        /// <summary>
        /// The member between two points: a steel beam of the group's section and material.
        /// </summary>
        StructureElements.StructureElement[] GetMeshElements(Graphics.Vector3d a, Graphics.Vector3d b, int index, int count, Graphics.Vector3d dir1, Graphics.Vector3d dir2)
        {
            return new StructureElements.StructureElement[] { new SteelBeam(a, b, SectionSelector?.Section, Material) };
        }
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

        /// <summary>
        /// Whether the vector is the zero vector (within a millionth).
        /// </summary>
        public static bool IsZero(this Graphics.Vector3d vector) => vector.Length < 1e-6;

        /// <summary>
        /// Whether the point lies on the frame (between its ends).
        /// </summary>
        public static bool IsExcistIn(this Graphics.Vector3d point, Frame frame)
        {
            return Math.Abs(point.DistanceTo(frame.Start) + point.DistanceTo(frame.End) - frame.Length) < 0.01;
        }
    }
}
