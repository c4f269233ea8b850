using System.Linq;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Frame that the structure groups use.
    public partial class Frame
    {
        /// <summary>
        /// How the member is split, and the offsets at its start and end (a truss chord member
        /// stops short of the column faces by these).
        /// </summary>
        public SplitInfo SplitInfo { get; set; } = new SplitInfo();

        /// <summary>
        /// The member's local axes (X along the member, Z the section's depth direction).
        /// </summary>
        public FrameLocalAxes LocalCoordinateSystem
        {
            get => localcoordinatesystem ?? new FrameLocalAxes(DirectionX, DirectionY, DirectionZ);
            set => localcoordinatesystem = value;
        }

        FrameLocalAxes localcoordinatesystem;

        /// <summary>
        /// The pieces of the member (the member itself while it is not split).
        /// </summary>
        public Frame[] Edges => new[] { this };

        /// <summary>
        /// The member's other end (its start point, across from EndPoint).
        /// </summary>
        public ZENTEZO.Graphics.Vector3d OtherPoint => StartPoint;

        /// <summary>
        /// The point in model coordinates (a local point is taken along the member's axes from
        /// its start).
        /// </summary>
        public ZENTEZO.Graphics.Vector3d CreateGlobalPointInside(Structure3DPoint point)
        {
            if (!point.IsLocal)
                return point.Point;
            return DrawStart + DirectionX * point.Point.X + DirectionY * point.Point.Y + DirectionZ * point.Point.Z;
        }

        /// <summary>
        /// Turns the member's section over (half a turn about its axis).
        /// </summary>
        public void ChangeNormal()
        {
            RotationAngle = (RotationAngle + 180) % 360;
        }

        /// <summary>
        /// Marks the member changed so its properties are written back on the next update.
        /// </summary>
        public void SaveBaseElementsProperties()
        {
            isupdaterequired = true;
        }

        /// <summary>
        /// The points other members can be anchored to: the member's two ends (once each).
        /// </summary>
        public ZENTEZO.Graphics.Vector3d[] FilteredAncorPoints => DrawStart.Equals(DrawEnd) ? new[] { DrawStart } : new[] { DrawStart, DrawEnd };

        ZENTEZO.FiniteElements.FrameAxis axis;

        /// <summary>
        /// The member's local axes: given by its group (a truss turns them), else from its ends
        /// and its rotation.
        /// </summary>
        public ZENTEZO.FiniteElements.FrameAxis Axis
        {
            get => axis ?? new ZENTEZO.FiniteElements.FrameAxis(DrawStart, DrawEnd, RotationAngle, null);
            set => axis = value;
        }

        /// <summary>
        /// The axes follow the reference column of the member's group again (its own axes are
        /// dropped).
        /// </summary>
        public void SetFrameAxisByReferanceColumn()
        {
            axis = null;
        }

        /// <summary>
        /// The direction the member's shell mesh runs in (a chord of a general truss meshes along x).
        /// </summary>
        public FeMesher.ShellMesher.MeshingDirections Meshing_Direction { get; set; }

        /// <summary>
        /// Set while a group changes the member, so that it is not rebuilt at once.
        /// </summary>
        public bool NotUpdate { get; set; }

        /// <summary>
        /// A tendon that moves with the member.
        /// </summary>
        public CopyOperations.IMoveObject TendonReference { get; set; }

        /// <summary>
        /// Keeps the member's rotation when it is updated.
        /// </summary>
        public bool AngleLock { get; set; }

        /// <summary>
        /// How the member's slope follows its ends.
        /// </summary>
        public AutoSlope AutoSlope { get; set; }

        /// <summary>
        /// Whether the member is split at the members framing into it.
        /// </summary>
        public AutoSplitState AutoSplit { get; set; }

        /// <summary>
        /// Lays the member on its present ends again (its axes follow them unless the angle is
        /// locked).
        /// </summary>
        public void Update()
        {
            NotUpdate = false;
            if (!AngleLock)
                axis = null;
            CreateFrame(DrawStart, DrawEnd);
        }

        public ZENTEZO.Graphics.Vector3d P0() => DrawStart;

        public ZENTEZO.Graphics.Vector3d P1() => DrawEnd;

        /// <summary>
        /// The height of the member's middle.
        /// </summary>
        public double Z() => (DrawStart.z + DrawEnd.z) / 2;

        /// <summary>
        /// A steel member (a rod of a chord or a scaffold) between the two points; the heights of
        /// the members it lies on are not needed to place it.
        /// </summary>
        public static Frame CreateRod(ZENTEZO.Graphics.Vector3d p1, ZENTEZO.Graphics.Vector3d p2, double? first = null, double? end = null, double? roof = null)
        {
            return new SteelBeam(p1, p2, null, null);
        }

        /// <summary>
        /// Gives the member the selector's section.
        /// </summary>
        public void SetSection(FrameSections.SectionSelector selector)
        {
            SectionSelector = selector;
            Section = selector?.Section;
        }

        /// <summary>
        /// The material chosen for the member; setting it gives the member that material.
        /// </summary>
        public Materials.MaterialSelector mMaterialSelector
        {
            get => FrameMaterial == null ? null : new Materials.MaterialSelector(FrameMaterial);
            set => FrameMaterial = value?.Material;
        }

        /// <summary>
        /// The member's line, laid between two points.
        /// </summary>
        public FrameElementShape ElementShape => new FrameElementShape(this);

        /// <summary>
        /// Rigid links of the member to the other members of its group (or, in none, of its
        /// structure) that meet it end to end.
        /// </summary>
        /// <summary>
        /// The line through the member's start along dir, distances from it measured across it in
        /// the plane of the line and the member.
        /// </summary>
        public FrameAxisLine CreateAxisLine(ZENTEZO.Graphics.Vector3d dir)
        {
            var d = dir.Normalize();
            var across = (DrawEnd - DrawStart) - d * (DrawEnd - DrawStart).Dot(d);
            return new FrameAxisLine(DrawStart, d, across.Length == 0 ? across : across.Normalize());
        }

        public System.Collections.Generic.List<global::ZENTEZO.FiniteElements.RigidLink> GetBuckles()
        {
            var others = ParentGroup != null ? ParentGroup.ElementList.GetAll<Frame>() : Structure?.Frames.OfType<Frame>().ToArray() ?? new Frame[0];
            bool meets(Frame other) => new[] { DrawStart, DrawEnd }.Any(p => other.DrawStart.DistanceTo(p) < 1e-6 || other.DrawEnd.DistanceTo(p) < 1e-6);
            return others.Where(other => other != this && meets(other)).Select(other => new global::ZENTEZO.FiniteElements.RigidLink(this, other, false)).ToList();
        }

        /// <summary>
        /// The member's 1 axis (along it, from start to end).
        /// </summary>
        public ZENTEZO.FiniteElements.MemberAxis Axis1 => Axis.Axiss[0];

        /// <summary>
        /// The structure's other members that end on this member's axis.
        /// </summary>
        public Frame[] Frames => Structure?.Elements.OfType<Frame>().Where(f => f != this && (IsOnAxis(f.StartPoint) || IsOnAxis(f.EndPoint))).ToArray() ?? new Frame[0];

        bool IsOnAxis(ZENTEZO.Graphics.Vector3d point)
        {
            var length = StartPoint.DistanceTo(EndPoint);
            return System.Math.Abs(point.DistanceTo(StartPoint) + point.DistanceTo(EndPoint) - length) < 0.01;
        }

        /// <summary>
        /// The level range of the member: X its lowest Z, Y the rise from there to its highest.
        /// </summary>
        public ZENTEZO.Graphics.Vector2d LevelRange => new ZENTEZO.Graphics.Vector2d(System.Math.Min(StartPoint.Z, EndPoint.Z), System.Math.Abs(EndPoint.Z - StartPoint.Z));

        /// <summary>
        /// A copy of the member running the other way (end to start).
        /// </summary>
        public Frame AsMirror()
        {
            var mirror = (Frame)MemberwiseClone();
            mirror.StartPoint = EndPoint;
            mirror.EndPoint = StartPoint;
            return mirror;
        }

        /// <summary>
        /// The member's line from its start (PointA) to its end (PointB), with its axes.
        /// </summary>
        public StructureGroups.BeamGroup.Interval3d Interval => new StructureGroups.BeamGroup.Interval3d(this);

        /// <summary>
        /// The work (job) the member was made in.
        /// </summary>
        public int WorkId { get; set; }

        /// <summary>
        /// How each part of the member is held to it (none: free).
        /// </summary>
        public System.Func<int, StructureGroups.BeamGroup.Constraint6p?> ConstraintForParentFrame { get; set; }

        /// <summary>
        /// The container whose default property values the member takes.
        /// </summary>
        public Document.GroupContainer PropertyValuesContainer { get; set; }

        /// <summary>
        /// The rows of the area the member carries (a group's sheeting between main frames), each
        /// from its start point to its end point.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d[][] AreaPoints { get; set; }

        /// <summary>
        /// The points along the member where the shapes it carries bear on it.
        /// </summary>
        public System.Collections.Generic.List<ZENTEZO.Graphics.Vector3d> InnerPoints { get; } = new System.Collections.Generic.List<ZENTEZO.Graphics.Vector3d>();

        /// <summary>
        /// The shapes the member carries, each under its key.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ShapeElementBase> ChildShapes { get; } = new System.Collections.Generic.Dictionary<string, ShapeElementBase>();

        /// <summary>
        /// A new shape carried by the member under the key, named as given and taking the flags
        /// given (loadable, lumped mass, built in the construction sequence, affecting the axes); a shape the
        /// key already holds is kept unless isreplace.
        /// </summary>
        public T CreateChildShape<T>(bool isloadable, bool islumpmass, bool isconstructionsequence, bool isaxisaffected, string key, string name, bool isreplace) where T : ShapeElementBase, new()
        {
            if (!isreplace && ChildShapes.TryGetValue(key, out var held) && held is T kept)
                return kept;
            var shape = new T { Name = name, IsLoadableElement = isloadable, IsLumpMass = islumpmass, IsConstructionSequenceElement = isconstructionsequence, ISAxisAffected = isaxisaffected };
            ChildShapes[key] = shape;
            return shape;
        }
    }

    /// <summary>
    /// A line (origin and direction) and the direction across it in which points' distances from it are measured.
    /// </summary>
    public class FrameAxisLine
    {
        public FrameAxisLine(ZENTEZO.Graphics.Vector3d origin, ZENTEZO.Graphics.Vector3d direction, ZENTEZO.Graphics.Vector3d across)
        {
            Origin = origin;
            Direction = direction;
            Across = across;
        }

        public ZENTEZO.Graphics.Vector3d Origin { get; }

        public ZENTEZO.Graphics.Vector3d Direction { get; }

        public ZENTEZO.Graphics.Vector3d Across { get; }

        public float SignedDistanceTo(ZENTEZO.Graphics.Vector3d point) => (float)(point - Origin).Dot(Across);
    }

    /// <summary>
    /// The line of a member: its ends set from the elements standing at them.
    /// </summary>
    public class FrameElementShape
    {
        readonly Frame frame;

        public FrameElementShape(Frame frame)
        {
            this.frame = frame;
        }

        public void SetPoints(FlyingElement start, FlyingElement end)
        {
            frame.DrawStart = start.Location;
            frame.DrawEnd = end.Location;
        }
    }

    /// <summary>
    /// How a member's slope follows its ends: from its first point, or as a column (plumb).
    /// </summary>
    public enum AutoSlope
    {
        First,
        Column
    }

    public enum AutoSplitState
    {
        False,
        True
    }

    public class FrameLocalAxes
    {
        public FrameLocalAxes(ZENTEZO.Graphics.Vector3d xaxis, ZENTEZO.Graphics.Vector3d yaxis, ZENTEZO.Graphics.Vector3d zaxis)
        {
            XAxis = xaxis;
            YAxis = yaxis;
            ZAxis = zaxis;
        }

        public ZENTEZO.Graphics.Vector3d XAxis { get; }

        public ZENTEZO.Graphics.Vector3d YAxis { get; }

        public ZENTEZO.Graphics.Vector3d ZAxis { get; }

        /// <summary>
        /// The axes by number: 0 X, 1 Y, 2 Z.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d this[int index] => index == 0 ? XAxis : index == 1 ? YAxis : ZAxis;
    }
}
