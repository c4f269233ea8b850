global using StructureContainer = ZENTEZO.Structures.Document.GroupContainer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// A straight piece from PointA to PointB; a member's interval moves the member with it.
    /// </summary>
    public class Interval3d
    {
        readonly Frame frame;

        public Interval3d(Frame frame) : this(frame.DrawStart, frame.DrawEnd)
        {
            this.frame = frame;
        }

        public Interval3d(Vector3d pointa, Vector3d pointb)
        {
            PointA = pointa;
            PointB = pointb;
        }

        /// <summary>
        /// The piece from the origin to the vector.
        /// </summary>
        public Interval3d(Vector3d vector) : this(Vector3d.Zero, vector)
        {
        }

        public Vector3d PointA { get; private set; }

        public Vector3d PointB { get; private set; }

        /// <summary>
        /// The unit direction from PointA to PointB.
        /// </summary>
        public Vector3d Direction => (PointB - PointA).Normalized;

        public double Length() => PointA.DistanceTo(PointB);

        public Vector3d MidPoint => (PointA + PointB) / 2;

        /// <summary>
        /// The member's axes, or those of a member along the piece.
        /// </summary>
        public FrameLocalAxes LocalCoordinateSystem => (frame ?? Frame.CreateRod(PointA, PointB)).LocalCoordinateSystem;

        /// <summary>
        /// The piece run the other way.
        /// </summary>
        public Interval3d AnotherInterval => new Interval3d(PointB, PointA);

        public Vector3d ClosestPointTo(Vector3d point)
        {
            var length = Length();
            var t = length == 0 ? 0 : Math.Max(0, Math.Min(length, (point - PointA).Dot(Direction)));
            return PointA + Direction * t;
        }

        public void Translate(Vector3d move)
        {
            PointA += move;
            PointB += move;
            frame?.Translate(move);
        }
    }

    /// <summary>
    /// A line piece from its Origin along its unit Direction for its Length; as a vector it is its
    /// direction.
    /// </summary>
    public class Line3D
    {
        public Line3D(Vector3d origin, Vector3d end)
        {
            Origin = origin;
            End = end;
        }

        public Vector3d Origin { get; }
        public Vector3d End { get; }
        public Vector3d Direction => (End - Origin).Normalized;
        public double Length => Origin.DistanceTo(End);
        public RayD Ray => RayD.FromPoints(Origin, End);

        public static Line3D CreateLineWithStartPoint(Vector3d start, Vector3d direction, double length) => new Line3D(start, start + direction.Normalized * length);

        public static implicit operator Vector3d(Line3D line) => line.Direction;

        /// <summary>
        /// The point at the fraction t of the piece from its origin.
        /// </summary>
        public Vector3d CreatePointOnLine(double t) => Origin + (End - Origin) * t;

        public Vector3d ClosestPointTo(Vector3d point) => Ray.ClosestPointTo(point);

        public Vector3d ClosestPointTo(RayD ray) => Ray.ClosestPointTo(ray);

        public bool IntersectsWith(RayD ray) => IntersectsWith(ray, out _);

        public bool IntersectsWith(RayD ray, out Vector3d point) => Ray.IntersectsWith(ray, out point);

        /// <summary>
        /// The line through the point, reaching before and after it along the line.
        /// </summary>
        public Line3D LengthChangeFromPoint(Vector3d point, double before, double after) => new Line3D(point - Direction * before, point + Direction * after);
    }

    /// <summary>
    /// Where two planes meet: the line as a ray and as a unit piece.
    /// </summary>
    public class PlaneIntersection
    {
        public PlaneIntersection(RayD ray)
        {
            Ray = ray;
            Line = new Line3D(ray.Origin, ray.Origin + ray.Direction.Normalized);
        }

        public RayD Ray { get; }
        public Line3D Line { get; }
    }

    /// <summary>
    /// The three planes through a member's axis: square to its Z (xAxisPlane), to its Y
    /// (zxPlane) and to its X (zyPlane).
    /// </summary>
    public class AlignerPlanes
    {
        public PlaneD xAxisPlane { get; set; }
        public PlaneD zxPlane { get; set; }
        public PlaneD zyPlane { get; set; }
    }

    /// <summary>
    /// A member's axis and local axes, which a group lays its parts by.
    /// </summary>
    public class ManipulationAligner
    {
        readonly Frame frame;

        public ManipulationAligner(Frame frame)
        {
            this.frame = frame;
        }

        FrameLocalAxes Axes => frame.LocalCoordinateSystem;

        public RayD xAxisLine => new RayD(frame.DrawStart, Axes.XAxis);

        public RayD GetAlingerLine() => xAxisLine;

        public AlignerPlanes GetAlingLinesForSoft() => new AlignerPlanes
        {
            xAxisPlane = new PlaneD(frame.DrawStart, Axes.ZAxis),
            zxPlane = new PlaneD(frame.DrawStart, Axes.YAxis),
            zyPlane = new PlaneD(frame.DrawStart, Axes.XAxis),
        };

        /// <summary>
        /// The move across the member (along its Y) by the offset.
        /// </summary>
        public Vector3d GetAxisMoveOfset(float ofset) => Axes.YAxis * ofset;

        /// <summary>
        /// The move across the member by the horizontal offset and along its Z by the vertical one.
        /// </summary>
        public Vector3d GetOnlyAxisMove(float horizontal, float vertical) => Axes.YAxis * horizontal + Axes.ZAxis * vertical;

        public PlaneD CreatePlane(Vector3d point, Vector3d normal) => new PlaneD(point, normal);

        /// <summary>
        /// The plane through the member's axis standing square to the reference plane (the plane
        /// of the member's Y when the axis is square to the reference).
        /// </summary>
        public PlaneD CreatePlane(PlaneD reference)
        {
            var normal = Axes.XAxis.Cross(reference.Normal);
            return new PlaneD(frame.DrawStart, normal.Length < 1e-9 ? Axes.YAxis : normal);
        }

        /// <summary>
        /// The member's local axes as the aligner sets them (X along it, Z its depth).
        /// </summary>
        public FrameLocalAxes GetVectorsForLocalCoordinateSystem(Frame member, object option) => new FrameLocalAxes(member.DirectionX, member.DirectionY, member.DirectionZ);
    }

    /// <summary>
    /// A group's ends extended to the aligning plane of its longest main frame.
    /// </summary>
    public class BeamGroupExtendEndWithAlignLocal
    {
        /// <summary>
        /// Where the ray from the point along the direction meets the plane through the aligner's
        /// axis that holds the Z axis given (the point itself when it runs along that plane).
        /// </summary>
        public Vector3d HesaplaUzama(ManipulationAligner aligner, Vector3d origin, Vector3d direction, Vector3d normal, double ofset, Vector3d zaxis)
        {
            var axis = aligner.xAxisLine;
            var planenormal = axis.Direction.Cross(zaxis).Normalized;
            var along = direction.Dot(planenormal);
            if (Math.Abs(along) < 1e-9)
                return origin;
            return origin + direction * ((axis.Origin - origin).Dot(planenormal) / along);
        }
    }

    /// <summary>
    /// A group's ends extended to the frames given.
    /// </summary>
    public class BeamGroupExtendEndWithLine
    {
        public Frame[] FramesForIntersect { get; set; } = new Frame[0];
    }

    /// <summary>
    /// A group's ends extended to where a ray along ZrayLine meets the frames given.
    /// </summary>
    public class BeamGroupExtendWithRayIntersectFrame
    {
        public Frame[] FramesForIntersect { get; set; } = new Frame[0];
        public Line3D ZrayLine { get; set; }
    }

    /// <summary>
    /// Rays from source points: the member through their origins, first to last.
    /// </summary>
    public class RayLayer
    {
        RayLayer(RayD[] rays)
        {
            StructureElement = Frame.CreateRod(rays.First().Origin, rays.Last().Origin);
        }

        public Frame StructureElement { get; }

        public static RayLayer CreateWithSourcePoints(IEnumerable<RayD> rays) => new RayLayer(rays.ToArray());
    }

    /// <summary>
    /// Points ordered from the nearest to a point; Origin is the nearest.
    /// </summary>
    public class PointSet : IEnumerable<Vector3d>
    {
        readonly Vector3d[] points;

        public PointSet(Vector3d from, IEnumerable<Vector3d> points)
        {
            this.points = points.OrderBy(p => p.DistanceTo(from)).ToArray();
        }

        public Vector3d Origin => points[0];

        public IEnumerator<Vector3d> GetEnumerator() => ((IEnumerable<Vector3d>)points).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => points.GetEnumerator();
    }

    /// <summary>
    /// A group's frames: its elements; cleared and added to through its element list.
    /// </summary>
    public class GroupFrameList : IEnumerable<StructureElement>
    {
        readonly StructureGroup group;

        public GroupFrameList(StructureGroup group)
        {
            this.group = group;
        }

        public void Clear() => group.ElementList?.Clear();

        public void Add(StructureElement element) => group.ElementList?.AddElements(element, "MainFrames");

        public IEnumerator<StructureElement> GetEnumerator() => ((IEnumerable<StructureElement>)(group.ElementList?.GetAll() ?? new StructureElement[0])).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The work (job) the members made now belong to.
    /// </summary>
    public static class StructureWork
    {
        public static int Id { get; set; }
    }

    /// <summary>
    /// How a part is held to its parent frame.
    /// </summary>
    public enum Constraint6p
    {
        Fixed,
        TraslatedZ,
    }

    public static class FrameGroupGeometryExtensions
    {
        extension(Frame frame)
        {
            public Vector3d PointA => frame.DrawStart;
            public Vector3d PointB => frame.DrawEnd;
            public Vector3d LocalXDirection => frame.DirectionX;
            public Frame[] FrameUints => frame.Edges;
            public Line3D Line3D => new Line3D(frame.DrawStart, frame.DrawEnd);

            public ManipulationAligner GetAlingerforCreateManupilation() => new ManipulationAligner(frame);

            public bool IsPointExist(Vector3d point) => point.IsExcistIn(frame);

            /// <summary>
            /// Whether more than one other frame (of those given and the model's members ending on
            /// it) meets the frame's start.
            /// </summary>
            public bool IsManyFrameConnectPoint(Frame[] frames) => frames.Concat(frame.Frames).Where(f => f != frame).Distinct().Count(f => f.Points.Any(p => p.DistanceTo(frame.DrawStart) < 1e-3)) > 1;

            /// <summary>
            /// The model's members ending on the frame that run from it along the direction.
            /// </summary>
            public Frame[] ConnectedFramesFromDir(Vector3d dir) => frame.Frames.Where(f => (frame.IsPointExist(f.DrawStart) ? f.DrawEnd - f.DrawStart : f.DrawStart - f.DrawEnd).Dot(dir) > 0).ToArray();

            /// <summary>
            /// The lines of the frames that cross the ray's direction (are not along it).
            /// </summary>
            public IEnumerable<Line3D> FindSelectFramesLineFromDir(Frame[] frames, RayD ray) => frames.Select(f => f.Line3D).Where(l => l.Direction.Cross(ray.Direction.Normalized).Length > 1e-6);

            /// <summary>
            /// The piece of the frame the point lies on (null when off it).
            /// </summary>
            public Frame FindMemberInThere(Vector3d point, Vector3d dir) => frame.FrameUints.FirstOrDefault(u => point.IsExcistIn(u));

            /// <summary>
            /// Puts the copy made of the piece in its place in the model, about the same centre.
            /// </summary>
            public void ReplaceFrameMemberForSameCenter(Frame member, Func<Frame, Frame> copier)
            {
                var copy = copier(member);
                copy.Translate((member.DrawStart + member.DrawEnd) / 2 - (copy.DrawStart + copy.DrawEnd) / 2);
                var structure = member.Structure;
                if (structure == null)
                    return;
                structure.RemoveElements(member);
                structure.AddElements(copy);
            }

            /// <summary>
            /// A copy of the frame standing where it stands.
            /// </summary>
            public Frame DeepCopy() => (Frame)frame.CreateCopy(new CopyData());

            /// <summary>
            /// Half the diagonal of the section's outline.
            /// </summary>
            public double GetSectionRadius(ManipulationAligner aligner) => Math.Sqrt(frame.Width * frame.Width + frame.Height * frame.Height) / 2;

            /// <summary>
            /// The frame takes its property values from the container's defaults.
            /// </summary>
            public void SetPropertyValuesForDefault(StructureContainer container)
            {
                frame.PropertyValuesContainer = container;
            }
        }

        extension(RayD)
        {
            public static RayD CreateFromIntervalD(Interval3d interval) => RayD.FromPoints(interval.PointA, interval.PointB);
            public static RayD CreateRayFromInterval(Interval3d interval) => RayD.FromPoints(interval.PointA, interval.PointB);
            public static RayD CreateFromLineD(Interval3d interval) => RayD.FromPoints(interval.PointA, interval.PointB);

            /// <summary>
            /// The ray along the line, turned round when the check fails on it.
            /// </summary>
            public static RayD CreateRayFromLine(Line3D line, Func<RayD, bool> check) => check(line.Ray) ? line.Ray : line.Ray.Flip();
        }

        extension(RayD ray)
        {
            /// <summary>
            /// The point of this line nearest the other line (its own origin when they run
            /// together).
            /// </summary>
            public Vector3d ClosestPointTo(RayD other)
            {
                var d1 = ray.Direction;
                var d2 = other.Direction;
                var r = ray.Origin - other.Origin;
                double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(r), e = d2.Dot(r);
                var denominator = a * c - b * b;
                return Math.Abs(denominator) < 1e-12 ? ray.Origin : ray.Origin + d1 * ((b * e - c * d) / denominator);
            }

            public bool IntersectsWith(RayD other, out Vector3d point)
            {
                point = ray.ClosestPointTo(other);
                return !(ray.Direction.Cross(other.Direction).Length < 1e-12) && other.ClosestPointTo(point).DistanceTo(point) < 1e-3;
            }

            public bool IntersectsWith(Line3D line, out Vector3d point, out double distance)
            {
                var result = ray.IntersectsWith(line.Ray, out point);
                distance = point.DistanceTo(ray.Origin);
                return result;
            }

            /// <summary>
            /// The shortest piece from this line to the other (false when they run together).
            /// </summary>
            public bool IntersectsWith(RayD other, out Line3D between, out double distance)
            {
                between = ray.ClosestIntersectionLine(new Line3D(other.Origin, other.Origin + other.Direction));
                distance = between.Length;
                return ray.Direction.Cross(other.Direction).Length > 1e-12;
            }

            public Line3D ClosestIntersectionLine(Line3D line) => new Line3D(ray.ClosestPointTo(line.Ray), line.Ray.ClosestPointTo(ray));

            /// <summary>
            /// The ray from where it passes the plane (itself when it runs along the plane).
            /// </summary>
            public RayD Pass(PlaneD plane)
            {
                var along = ray.Direction.Dot(plane.Normal);
                return Math.Abs(along) < 1e-12 ? ray : new RayD(ray.Origin - ray.Direction * (plane.Distance(ray.Origin) / along), ray.Direction);
            }

            /// <summary>
            /// The piece of the ray from its origin to where the point stands along it.
            /// </summary>
            public Interval3d CreateSubinterval(Vector3d end) => new Interval3d(ray.Origin, ray.ClosestPointTo(end));
        }

        extension(PlaneD plane)
        {
            /// <summary>
            /// The plane with a unit normal.
            /// </summary>
            public PlaneD RemoveCoplanarIntersect() => new PlaneD(plane.Origin, plane.Normal.Normalized);

            /// <summary>
            /// The line where the planes meet (for parallel planes, a line in the first plane
            /// through its origin).
            /// </summary>
            public RayD IntersectsWith(PlaneD other, out PlaneIntersection line)
            {
                var direction = plane.Normal.Cross(other.Normal);
                var across = direction.Cross(plane.Normal);
                var along = across.Dot(other.Normal);
                var origin = Math.Abs(along) < 1e-12 ? plane.Origin : plane.Origin - across * (other.Distance(plane.Origin) / along);
                var ray = new RayD(origin, direction.Length < 1e-12 ? plane.Normal.GetPerpendicular() : direction.Normalized);
                line = new PlaneIntersection(ray);
                return ray;
            }

            /// <summary>
            /// The point of the line where the planes meet nearest the other plane's origin.
            /// </summary>
            public Vector3d Intersect(PlaneD other) => plane.IntersectsWith(other, out _).ClosestPointTo(other.Origin);
        }

        extension(Vector3d point)
        {
            public Vector3d ClosestPointTo(RayD ray) => ray.ClosestPointTo(point);
            public bool Approx(Vector3d other, double tolerance) => point.DistanceTo(other) <= tolerance;
            public Vector3d MidPoint(Vector3d other) => (point + other) / 2;
            public Vector3d MoveFromDir(double distance, Vector3d dir) => point + dir.Normalized * distance;

            /// <summary>
            /// The point on the plane through pc square to the direction.
            /// </summary>
            public Vector3d RemoveCoplanarIntersectFromPoint(Vector3d dir, Vector3d pc) => point - dir.Normalized * (point - pc).Dot(dir.Normalized);

            /// <summary>
            /// The point of the line nearest this one.
            /// </summary>
            public Vector3d AlignToUniverseFromPointWithDist(PlaneIntersection line) => line.Ray.ClosestPointTo(point);

            public PointSet GetClosestPointToSet(IEnumerable<Vector3d> points) => new PointSet(point, points);
        }

        public static bool Approx(this double value, double other) => Math.Abs(value - other) < 1e-6;

        public static List<T> ResearchFor<T>(this IEnumerable<T> items, Func<T, bool> match) => items.Where(match).ToList();

        public static IEnumerable<int> Concat(this IEnumerable<int> values, int value) => values.Append(value);

        /// <summary>
        /// The way a group on an arc moves at a point: out from the vertical axis through the
        /// origin (horizontal), up (vertical), or not at all.
        /// </summary>
        public static Vector3d GetDirection(this ArcDirection direction, Vector3d point) =>
            direction == ArcDirection.Horizontal ? new Vector3d(point.x, point.y, 0).Normalized : direction == ArcDirection.Vertical ? Vector3d.ZAxis : Vector3d.Zero;

        /// <summary>
        /// A working copy of the frame for the layer.
        /// </summary>
        public static Frame CreateToolFramesFromFrameParent(this IMoveObject layer, Frame frame) => frame.DeepCopy();
    }

    /// <summary>
    /// The members laid between pairs of main frames.
    /// </summary>
    public static class MeshFrameArray
    {
        /// <summary>
        /// One set of members per pair of frames, from the first to the last of its points (the
        /// creator gets the two ends, the pair's index, the pair count and the two frames'
        /// directions; the normal is the side the members' sections face).
        /// </summary>
        public static StructureElement[] Create(Frame[][] frames, Vector3d[][] points, Vector3d normal, Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> creator)
        {
            var elements = new List<StructureElement>();
            for (int i = 0; i < frames.Length; i++)
                elements.AddRange(creator(points[i][0], points[i][points[i].Length - 1], i, frames.Length, frames[i][0].Direction, frames[i][1].Direction));
            return elements.ToArray();
        }
    }
}
