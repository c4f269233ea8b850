using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Collections;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// A point of a shape's outline (a group's sheeting), as an object the report can flag.
    /// </summary>
    public class Point3d
    {
        public Point3d(Vector3d position, ShapeElementBase element = null)
        {
            Position = position;
            StructureElement = element;
        }

        public Vector3d Position { get; }

        public ShapeElementBase StructureElement { get; }

        /// <summary>
        /// The report tables this point's rain line (it leads the longest).
        /// </summary>
        public bool CalculateReportSTAds { get; set; }

        /// <summary>
        /// The shape's outline point at the position: the outline takes it after its last point
        /// unless it already runs through it.
        /// </summary>
        public static Point3d CreateWithStructureElement(Vector3d position, ShapeElementBase element)
        {
            var outline = element.Wires.Count == 0 ? new Vector3d[0] : element.Wires[0].GetPoints();
            if (!outline.Any(p => p.DistanceTo(position) < 1e-6))
            {
                var bound = new Wire(outline.Append(position).ToArray());
                if (outline.Length >= 2)
                    element.CreateWireShape(bound, element.Wires.Skip(1).ToArray());
                else
                    element.Wires = new List<Wire> { bound };
            }
            return new Point3d(position, element);
        }

        public static implicit operator Vector3d(Point3d point) => point.Position;
    }

    /// <summary>
    /// Selects main frame ends standing at a point and moves them to another.
    /// </summary>
    public class PointSelector
    {
        readonly Frame[] frames;
        readonly Vector3d point;

        public PointSelector(Frame[] frames, Vector3d point)
        {
            this.frames = frames;
            this.point = point;
        }

        public void SetOtherTo(Vector3d other)
        {
            foreach (var frame in frames)
            {
                if (frame.DrawStart.DistanceTo(point) < 1e-6) frame.DrawStart = other;
                if (frame.DrawEnd.DistanceTo(point) < 1e-6) frame.DrawEnd = other;
            }
        }
    }

    /// <summary>
    /// A curve taken as a line: the points of the curve nearest others, and where rays meet it.
    /// A circular arc is worked exactly, any other curve as its 360 chords.
    /// </summary>
    public class CurveRayD
    {
        readonly Curves3dBase curve;

        public CurveRayD(Curves3dBase curve)
        {
            this.curve = curve;
        }

        ElipsCurve Circle => curve is ElipsCurve e && Math.Abs(e.XRadius - e.YRadius) < 1e-9 ? e : null;

        Vector3d[] Chords => curve.GetMeshPoints(0, 1, curve is LineCurve ? 2 : 361);

        /// <summary>
        /// Whether the angle (about the circle's centre, from its X axis) lies on the arc.
        /// </summary>
        static bool OnArc(ElipsCurve arc, double angle)
        {
            var sweep = arc.EndAngle - arc.StartAngle;
            var along = (angle - arc.StartAngle) * Math.Sign(sweep);
            along -= 2 * Math.PI * Math.Floor(along / (2 * Math.PI));
            return along <= Math.Abs(sweep) + 1e-9 || along >= 2 * Math.PI - 1e-9;
        }

        static double AngleOf(ElipsCurve arc, Vector3d point) => Math.Atan2((point - arc.Center).Dot(arc.YAxis), (point - arc.Center).Dot(arc.XAxis));

        public Vector3d ClosestPointTo(Vector3d point)
        {
            var arc = Circle;
            if (arc != null)
            {
                var angle = AngleOf(arc, point);
                if (OnArc(arc, angle))
                    return arc.Center + arc.XAxis * (arc.XRadius * Math.Cos(angle)) + arc.YAxis * (arc.XRadius * Math.Sin(angle));
                var ends = curve.GetMeshPoints(0, 1, 2);
                return ends.OrderBy(p => p.DistanceTo(point)).First();
            }
            var chords = Chords;
            return Enumerable.Range(0, chords.Length - 1).Select(i => new Interval3d(chords[i], chords[i + 1]).ClosestPointTo(point)).OrderBy(p => p.DistanceTo(point)).First();
        }

        /// <summary>
        /// The first point where the ray (from its origin on) meets the curve.
        /// </summary>
        public bool IntersectsWith(RayD ray, out Vector3d point)
        {
            var d = ray.Direction.Normalized;
            var hits = new List<double>();
            var arc = Circle;
            if (arc != null)
            {
                var normal = arc.XAxis.Cross(arc.YAxis).Normalized;
                var o = ray.Origin - arc.Center;
                if (Math.Abs(o.Dot(normal)) < 1e-6 && Math.Abs(d.Dot(normal)) < 1e-9)
                {
                    // |o + t d|² = r²
                    var b = o.Dot(d);
                    var c = o.Dot(o) - arc.XRadius * arc.XRadius;
                    var disc = b * b - c;
                    if (disc >= 0)
                        foreach (var t in new[] { -b - Math.Sqrt(disc), -b + Math.Sqrt(disc) })
                            if (t >= -1e-6 && OnArc(arc, AngleOf(arc, ray.Origin + d * t)))
                                hits.Add(Math.Max(0, t));
                }
            }
            else
            {
                var chords = Chords;
                for (int i = 0; i < chords.Length - 1; i++)
                    if (ray.IntersectsWith(RayD.FromPoints(chords[i], chords[i + 1]), out var p)
                        && new Interval3d(chords[i], chords[i + 1]).ClosestPointTo(p).DistanceTo(p) < 1e-6 && (p - ray.Origin).Dot(d) >= -1e-6)
                        hits.Add((p - ray.Origin).Dot(d));
            }
            point = hits.Count == 0 ? ray.Origin : ray.Origin + d * hits.Min();
            return hits.Count != 0;
        }
    }

    /// <summary>
    /// A member aligner's axis lines placed at a point: xAxisLine along the member's axis.
    /// </summary>
    public class AlignerAxisLines
    {
        public RayD xAxisLine { get; set; }

        public static implicit operator RayD(AlignerAxisLines lines) => lines.xAxisLine;
    }

    /// <summary>
    /// A value of a report table, under its name.
    /// </summary>
    public class TabloDataItem
    {
        public string Name { get; set; }
        public double Value { get; set; }

        public static TabloDataItem Create(string name, double value) => new TabloDataItem { Name = name, Value = value };
    }

    /// <summary>
    /// A row of a report table; rows compare by their first value.
    /// </summary>
    public class TabloDataRow : IComparable
    {
        public TabloDataRow(TabloDataItem[] items)
        {
            Items = items;
        }

        public TabloDataItem[] Items { get; }

        public int CompareTo(object other) => Items[0].Value.CompareTo(((TabloDataRow)other).Items[0].Value);
    }

    /// <summary>
    /// The values a report tables for a point (its rain line's, say) and the point.
    /// </summary>
    public class TabloDataItems
    {
        public TabloDataItem[] Items { get; set; }
        public Point3d Point { get; set; }
    }

    public static class FrameGroupSheetingExtensions
    {
        extension(RayD)
        {
            /// <summary>
            /// The curve taken as a line.
            /// </summary>
            public static CurveRayD CreateFromCurveD(Curves3dBase curve) => new CurveRayD(curve);
        }

        extension(Frame frame)
        {
            /// <summary>
            /// The key of the group list holding the member (null outside a group).
            /// </summary>
            public string Key => frame.ParentGroup?.ElementList?.AllLists.FirstOrDefault(list => list.Elements.Contains(frame))?.Key;
        }

        extension(Curves3dBase curve)
        {
            /// <summary>
            /// The points defining the curve: an arc's start, middle and end, another curve's ends.
            /// </summary>
            public Vector3d[] Points => curve.GetMeshPoints(0, 1, curve is ElipsCurve ? 3 : 2);
        }

        extension(ManipulationAligner aligner)
        {
            /// <summary>
            /// The aligner's axis lines through the ray's origin.
            /// </summary>
            public AlignerAxisLines GetAxisLines(RayD ray) => new AlignerAxisLines { xAxisLine = new RayD(ray.Origin, aligner.xAxisLine.Direction) };
        }

        extension(PlaneD)
        {
            /// <summary>
            /// The plane through the point, square to the line from the origin to it.
            /// </summary>
            public static PlaneD CreateFromPointOrigin(Vector3d point) => new PlaneD(point, point);
        }

        public static double DistanceTo(this PlaneD plane, Vector3d point) => Math.Abs(plane.Distance(point));

        extension(Vector3d vector)
        {
            public bool EqualValue(Vector3d other) => vector.DistanceTo(other) < 1e-6;

            public Vector3d MultiplyAssumingIsUnit(double length) => vector * length;

            /// <summary>
            /// The point's distance along this direction from the plane through the origin square
            /// to it.
            /// </summary>
            public double DistanceNotAssumingPLaneOrigin(Vector3d point) => point.Dot(vector) / vector.Length;

            /// <summary>
            /// The points lying on any of the planes, the nearest to this one first.
            /// </summary>
            public Vector3d[] GetCurvesPointInPlane(IEnumerable<Vector3d> points, PlaneD[] planes) =>
                points.Where(p => planes.Any(plane => Math.Abs(plane.Distance(p)) < 1e-6)).OrderBy(p => p.DistanceTo(vector)).ToArray();
        }

        /// <summary>
        /// The items with their places.
        /// </summary>
        public static IEnumerable<(T item, int index)> Index<T>(this IEnumerable<T> items) => items.Select((item, index) => (item, index));

        /// <summary>
        /// Puts the new value in place of the last of the values equal to the value; gives the new value.
        /// </summary>
        public static Vector3d ChangeValueFromEnd(this Vector3d[] values, Vector3d value, Vector3d newvalue)
        {
            var index = Array.FindLastIndex(values, v => v.DistanceTo(value) < 1e-6);
            if (index >= 0) values[index] = newvalue;
            return newvalue;
        }

        /// <summary>
        /// The first item of the largest key.
        /// </summary>
        public static T MaxByAdvanced<T, K>(this IEnumerable<T> items, Func<T, K> key) => items.Aggregate((a, b) => Comparer<K>.Default.Compare(key(b), key(a)) > 0 ? b : a);

        /// <summary>
        /// The row of these values and the point's, with the point.
        /// </summary>
        public static Tuple<dynamic, Point3d> Combine(this TabloDataItem[] items, TabloDataItems others) => Tuple.Create<dynamic, Point3d>(new TabloDataRow(items.Concat(others.Items).ToArray()), others.Point);

        public static PointStorage[] Concat(this PointStorage[] items, PointStorage item) => items.Append(item).ToArray();
    }
}
