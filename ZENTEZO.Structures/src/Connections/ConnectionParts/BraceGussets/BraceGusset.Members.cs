using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    public partial class BraceGusset
    {
        /// <summary>
        /// The member the gusset stands on (the main plate's other member, else the chord).
        /// </summary>
        Frame mainframe;

        public Frame Chord2 { get; set; }

        /// <summary>
        /// The plate's surface when it has no main plate: along the chord, in the plate plane.
        /// </summary>
        GussetSurface surface => new GussetSurface(Position, MainDirection, Normal);

        public float Chord2Angle { get; set; }

        public float BracePlateAngle { get; set; }

        public float AssumedGussetPlateWidth { get; set; }

        /// <summary>
        /// The plate is the main member's plate (true) or the chord's.
        /// </summary>
        public bool IsMainPlate { get; set; } = true;

        public bool IsChordPlate => !IsMainPlate;

        /// <summary>
        /// The element the gusset was made for (its connection element when it has one).
        /// </summary>
        public object Father { get; set; }

        /// <summary>
        /// The gusset's axes (forward, side, normal) as FindPosition turned it.
        /// </summary>
        Vector3d[] rotation;

        public GussetAxisLine[] GussetAxes => (rotation ?? new[] { MainDirection, TopDirection, Normal }).Select(d => new GussetAxisLine(Position, d)).ToArray();

        /// <summary>
        /// The angle (degrees) of the chord's plate, as Chord2Angle is the second chord's.
        /// </summary>
        public float Chord1Angle { get; set; }

        /// <summary>
        /// The thickness of the brace's plate: the gusset's.
        /// </summary>
        float bracePlateThickness => Thickness;

        /// <summary>
        /// The line out of the gusset's plane through its position.
        /// </summary>
        RayD normaloutofplane => GussetAxes[2];

        /// <summary>
        /// The gusset's axes as lines, for the matching against the members.
        /// </summary>
        IEnumerable<GussetAxis> AxsisCollection => (mainaxes ?? new RayD[0]).Select(t => new GussetAxis(t));

        Frame GetMainFrame()
        {
            return mainframe ?? MainPlate?.GetOtherFrame(Chord1) ?? Chord1;
        }

        /// <summary>
        /// The plate on the web of the sub member (its web plane between the sub member's ends).
        /// </summary>
        WebSubPlate GetWebSubPlate()
        {
            var sub = GetSubs().FirstOrDefault() ?? Chord1;
            return new WebSubPlate(sub);
        }

        /// <summary>
        /// The plates of the asal members with the chord: (asal member, chord, plate).
        /// </summary>
        Tuple<Frame, Frame, PartPlate>[] GetPlatesWithAsal()
        {
            return (asal ?? new Frame[0]).Select(t => Tuple.Create(t, Chord1, (PartPlate)new Plate(t, Chord1))).ToArray();
        }

        /// <summary>
        /// The surface lines of the sub members' plates: Prp marks those of the main member.
        /// </summary>
        List<SubSurfaceRay> GetSubsSfcRays(Frame main)
        {
            return GetSubs().Select(t => new SubSurfaceRay { Prp = t == main, Slf = new Plate(t, Chord1).GetSurfaceRay(OutOfPlaneOfset, false) }).ToList();
        }

        /// <summary>
        /// The plate between the member of the given axes and the chord.
        /// </summary>
        PartPlate GetOtherPlateByFrame(LocalAxes axes)
        {
            var f = GetSubs().FirstOrDefault(t => t.DrawStart.IsSame(axes.Origin, 1e-3)) ?? GetMainFrame();
            return new Plate(f, Chord1);
        }

        static Vector3d[] LookForward(Vector3d forward, Vector3d up)
        {
            var x = forward.Normalize();
            var y = up.Cross(x);
            if (y.Length < 1e-9) y = Vector3d.YAxis;
            y = y.Normalize();
            return new[] { x, y, x.Cross(y) };
        }

        /// <summary>
        /// Copies the gusset's members and sizes into data.NewObject.
        /// </summary>
        public void Copy(CopyData data)
        {
            if (!(data.NewObject is BraceGusset g)) return;
            g.Chord1 = Chord1;
            g.Chord2 = Chord2;
            g.asal = asal;
            g.MainPlate = MainPlate;
            g.Chord1Ofset = Chord1Ofset;
            g.Chord2Ofset = Chord2Ofset;
            g.BLeft = BLeft;
            g.BRight = BRight;
            g.Hofset = Hofset;
            g.FrameLenght = FrameLenght;
            g.EdgeOfsetStart = EdgeOfsetStart;
            g.EdgeOfsetEnd = EdgeOfsetEnd;
            g.EdgeOfsetInner = EdgeOfsetInner;
            g.OutOfPlaneOfset = OutOfPlaneOfset;
            g.ExtendPlateFarBound = ExtendPlateFarBound;
        }
    }

    /// <summary>
    /// The gusset as a rectangle, as the plates standing on it read it (BracePlateStiffener):
    /// BLeft and BRight either side of the brace's middle, its height above and below Position.
    /// </summary>
    public partial class BraceGusset : PlatesBase.IRectanglePlate
    {
        float PlatesBase.IRectanglePlate.Bleft => BLeft;

        float PlatesBase.IRectanglePlate.B => BLeft + BRight;

        float PlatesBase.IRectanglePlate.H => Height;

        float PlatesBase.IRectanglePlate.HTop => PlatePoints?.Length > 0 ? (float)PlatePoints.Max(p => p.Y) : 0;

        float PlatesBase.IRectanglePlate.HBottom => PlatePoints?.Length > 0 ? (float)-PlatePoints.Min(p => p.Y) : 0;
    }

    /// <summary>
    /// An axis of a gusset through its position: read as the direction, or as the line.
    /// </summary>
    public struct GussetAxisLine
    {
        public GussetAxisLine(Vector3d origin, Vector3d direction)
        {
            Origin = origin;
            Direction = direction;
        }

        public Vector3d Origin, Direction;

        public static implicit operator Vector3d(GussetAxisLine axis) => axis.Direction;

        public static implicit operator RayD(GussetAxisLine axis) => new RayD(axis.Origin, axis.Direction);

        public static Vector3d operator *(GussetAxisLine axis, double factor) => axis.Direction * factor;
    }

    /// <summary>
    /// A point or a segment that a move or a projection gives; Mid is its middle.
    /// </summary>
    public class GussetSegment
    {
        public GussetSegment(Vector3d start, Vector3d end)
        {
            Start = start;
            End = end;
        }

        public Vector3d Start, End;

        public Vector3d Mid => (Start + End) / 2;

        public static implicit operator RayD(GussetSegment segment) => RayD.FromPoints(segment.Start, segment.End);
    }

    public static class GussetGeometryExtensions
    {
        /// <summary>
        /// The ray itself (the line a debugger draws).
        /// </summary>
        public static RayD ToDebugTil(this RayD ray) => ray;

        /// <summary>
        /// The ray's segment (start to GetPoint(1)) moved the distance along its direction; a
        /// move is the same bounded or not.
        /// </summary>
        public static GussetSegment GetTranslated(this RayD ray, double distance, bool bounded)
        {
            var move = ray.Direction.Normalize() * distance;
            return new GussetSegment(ray.Origin + move, ray.GetPoint(1) + move);
        }

        /// <summary>
        /// The point moved by the vector.
        /// </summary>
        public static GussetSegment GetTranslated(this Vector3d point, Vector3d move, bool bounded = false)
        {
            return new GussetSegment(point + move, point + move);
        }

        /// <summary>
        /// The point's projection on the ray's line.
        /// </summary>
        public static GussetSegment GetProjectOf(this RayD ray, Vector3d point)
        {
            var p = ray.ClosestPointTo(point);
            return new GussetSegment(p, p);
        }

        /// <summary>
        /// The enum's value as the number type.
        /// </summary>
        public static T GetValue<T>(this System.Enum value) => (T)System.Convert.ChangeType(value, typeof(T));
    }

    /// <summary>
    /// Angle conversions.
    /// </summary>
    public static class Angles
    {
        public const float Deg2Rad = (float)(Math.PI / 180);
    }

    /// <summary>
    /// A plane surface of a gusset: a point, its length direction and its normal.
    /// </summary>
    public class GussetSurface
    {
        readonly Vector3d origin, direction, normal;

        public GussetSurface(Vector3d origin, Vector3d direction, Vector3d normal)
        {
            this.origin = origin;
            this.direction = direction;
            this.normal = normal;
        }

        public GussetSurface ToPlane() => this;

        /// <summary>
        /// The line along the surface moved ofset along its normal.
        /// </summary>
        public RayD GetRay(float ofset) => new RayD(origin + normal * ofset, direction);
    }

    /// <summary>
    /// An axis of a gusset, matched against the members' lines.
    /// </summary>
    public class GussetAxis
    {
        readonly RayD ray;

        public GussetAxis(RayD ray)
        {
            this.ray = ray;
        }

        public bool IsParallelToLine(RayD line) => ray.Direction.Cross(line.Direction).Length <= 1e-6 * ray.Direction.Length * line.Direction.Length;

        public double ShortestDistance(RayD line)
        {
            var s = ray.ShortestDistanceBetweenLines(line);
            return s.Direction.Length;
        }
    }

    /// <summary>
    /// The web plane of a sub member: its corner points along the member and its surface line.
    /// </summary>
    public class WebSubPlate
    {
        readonly Frame frame;

        public WebSubPlate(Frame frame)
        {
            this.frame = frame;
            vertices = new[] { frame.DrawStart, frame.DrawEnd };
        }

        public Vector3d[] vertices;

        public RayD GetSurfaceRay(float ofset, bool reverse)
        {
            var r = new RayD(frame.DrawStart + frame.DirectionY * ofset, frame.DirectionX);
            return reverse ? r.GetReverse() : r;
        }
    }

    /// <summary>
    /// A surface line of a sub member's plate; Prp marks the main member's.
    /// </summary>
    public class SubSurfaceRay
    {
        public bool Prp;
        public RayD Slf;
    }

    /// <summary>
    /// A temporary plate between a member and the chord, read for its face lines.
    /// </summary>
    public partial class Plate : PartPlate
    {
        /// <summary>
        /// The plates' corners are rounded (1) or not (0).
        /// </summary>
        public static int IsArounded = 0;

        public Plate(Frame frame, Frame chord)
        {
            Frames.Add(frame);
            Frames.Add(chord);
            if (frame != null)
            {
                Position = frame.DrawStart;
                MainDirection = frame.DirectionX;
                TopDirection = frame.DirectionY;
                Normal = frame.DirectionZ;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            return new Plate(Frames.ElementAtOrDefault(0), Frames.ElementAtOrDefault(1));
        }

        protected override Vector3d BaseMidPlanePosition => Position;
    }

    /// <summary>
    /// Shape of a gusset; the code names no value.
    /// </summary>
    public enum GussetShapeType
    {
    }

    /// <summary>
    /// Checks and points of the brace gussets' members.
    /// </summary>
    public static class HelperX
    {
        /// <summary>
        /// Fits the gusset's edge offsets to its members: the start and end offsets are not
        /// smaller than the main member's weld length.
        /// </summary>
        public static void WorkWithFramesAnglesAndEdgeoffsets(BraceGusset gusset)
        {
            var main = gusset.Chord1;
            if (main == null) return;
            var w = main.GetWeldLenght();
            gusset.EdgeOfsetStart = Math.Max(gusset.EdgeOfsetStart, w);
            gusset.EdgeOfsetEnd = Math.Max(gusset.EdgeOfsetEnd, w);
        }

        /// <summary>
        /// True when one of the plate's members runs in the chord's direction (within tolerance).
        /// </summary>
        public static bool IsExistsAsserialDirableBraceWithPlate(PartPlate plate, Frame chord, double tolerance)
        {
            if (plate == null || chord == null) return false;
            return plate.Frames.Any(f => f != null && f != chord && f.DirectionX.Cross(chord.DirectionX).Length < tolerance);
        }

        /// <summary>
        /// The member's right bottom corner at its start.
        /// </summary>
        public static Vector3d GetFrameRightBottomPoint(Frame frame)
        {
            return frame.DrawStart + frame.DirectionY * (frame.Width / 2) - frame.DirectionZ * (frame.Height / 2);
        }
    }
}
