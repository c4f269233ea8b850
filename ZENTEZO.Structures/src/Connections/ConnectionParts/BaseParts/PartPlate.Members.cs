using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    public partial class PartPlate
    {
        /// <summary>
        /// The plate outline: its edges and contour in plate axes (MainDirection, TopDirection)
        /// and its corner data.
        /// </summary>
        internal FrameCutSection _plateprofile;

        /// <summary>
        /// Label of the plate entity, set the first time the entity is built.
        /// </summary>
        string _drawingentity;

        Vector2d[] _platedrawingpoints2d;

        Vector2d[] _plateanglelines2d;

        /// <summary>
        /// The drawing entity built by CreateEntity.
        /// </summary>
        public Entity Entity { get; set; }

        /// <summary>
        /// Origin of the plate axes on the plate's mid plane; the outline points are measured from
        /// it.
        /// </summary>
        public Vector3d Position { get; set; }

        /// <summary>
        /// Point of the upper face (half a thickness along Normal from Position).
        /// </summary>
        public Vector3d Centeredposition => Position + Normal * (Thickness / 2.0);

        /// <summary>
        /// Point of the lower face (half a thickness against Normal from Position).
        /// </summary>
        public Vector3d Bottomposition => Position - Normal * (Thickness / 2.0);

        public override Vector3d PartPosition => Position;

        /// <summary>
        /// Plate size as thickness x length x width, the outline's extents along MainDirection and
        /// TopDirection.
        /// </summary>
        public string Size
        {
            get
            {
                if (PlatePoints == null || PlatePoints.Length == 0)
                    return Thickness.ToString();
                CalculateSize(out var v1length, out var v2length);
                return Thickness + "x" + v1length + "x" + v2length;
            }
        }

        public string FullName => NamingConstant.Plate + " " + Size;

        /// <summary>
        /// True while the connection creates its parts; the frame checks wait until it ends.
        /// </summary>
        internal bool Create_Process_Started { get; set; }

        /// <summary>
        /// The members the plate is made on.
        /// </summary>
        public List<Frame> Frames { get; } = new List<Frame>();

        /// <summary>
        /// Plane the plate lies in: its origin and offset from the reference.
        /// </summary>
        public PlatePlane Plane { get; } = new PlatePlane();

        /// <summary>
        /// The plate's main (length) direction.
        /// </summary>
        public Vector3d Direction { get => MainDirection; set => MainDirection = value; }

        /// <summary>
        /// The outline closed: its points with the first repeated at the end.
        /// </summary>
        public Vector2d[] Points2d
        {
            get
            {
                var p = PlatePoints;
                if (p == null || p.Length == 0) return new Vector2d[0];
                return p.Concat(new[] { p[0] }).ToArray();
            }
        }

        /// <summary>
        /// Parameters the plate's outer edges carry.
        /// </summary>
        public object OuterEdgeParamType { get; set; }

        /// <summary>
        /// A plate made on a member.
        /// </summary>
        protected PartPlate(Frame frame) : this()
        {
            if (frame != null)
                Frames.Add(frame);
            ElementFrame = frame;
        }

        /// <summary>
        /// A plate made on another plate (its parent part).
        /// </summary>
        protected PartPlate(PartPlate parentplate) : this()
        {
            Parent.ParentPart = parentplate;
        }

        /// <summary>
        /// The part the plate was made on.
        /// </summary>
        public PartParentInfo Parent { get; } = new PartParentInfo();

        /// <summary>
        /// Takes the other plate's outline, place, axes, material and members.
        /// </summary>
        public void CopyFrom(PartPlate other)
        {
            _plateprofile = other._plateprofile;
            Position = other.Position;
            MainDirection = other.MainDirection;
            TopDirection = other.TopDirection;
            Normal = other.Normal;
            PlateMaterial = other.PlateMaterial;
            ElementFrame = other.ElementFrame;
            Frames.Clear();
            Frames.AddRange(other.Frames);
        }

        protected void CopyToInner(PartPlate target)
        {
            target.CopyFrom(this);
        }

        /// <summary>
        /// Sizes the plate to its bolts by the edge distances: thickness from the info, and the
        /// bolt points from the plate's base point.
        /// </summary>
        protected void InteractiveAutoSizeSectionByE(BoltPartAutoSizerInfo info, bool keepposition)
        {
            if (info == null) return;
            if (info.Thickness > 0)
                Thickness = info.Thickness;
            if (!keepposition)
                SetBasePoint();
        }

        /// <summary>
        /// A point in the plate's axes (MainDirection, TopDirection, Normal from Position).
        /// </summary>
        public Vector3f GlobalToLocal(Vector3d point)
        {
            var v = point - Position;
            return new Vector3f((float)v.Dot(MainDirection), (float)v.Dot(TopDirection), (float)v.Dot(Normal));
        }

        /// <summary>
        /// The member the plate belongs to (its first member).
        /// </summary>
        public StructureElements.StructureElement MainStructureElement => Frames.FirstOrDefault();

        /// <summary>
        /// The plate's axes as a matrix (origin at Position).
        /// </summary>
        public MatrixDG Matrix => MatrixDG.CreateTranslateMatrix(Position);

        /// <summary>
        /// Bolts laid out on the plate, and the points they are laid out from.
        /// </summary>
        public List<Connectors.BoltConnectors.BoltLinear> AttachedBolts { get; } = new List<Connectors.BoltConnectors.BoltLinear>();

        public Connectors.BoltConnectors.BoltLinear[] Bolts => AttachedBolts.ToArray();

        public Vector3d[] BolttPoints { get; private set; } = new Vector3d[0];

        /// <summary>
        /// The plate's bolts start at its position.
        /// </summary>
        public override void SetBasePoint()
        {
            BolttPoints = new[] { Position };
        }

        /// <summary>
        /// Rotation of the plate's member about its axis.
        /// </summary>
        public float Rotationz { get; set; }

        /// <summary>
        /// A member can be added when it is not one of the plate's members yet.
        /// </summary>
        internal bool CheckIfCanAdd(Frame frame)
        {
            return frame == null || !Frames.Contains(frame);
        }

        /// <summary>
        /// Marks whether the plate's last two members cross each other.
        /// </summary>
        internal void checkifcross()
        {
            IsCrossLast = Frames.Count > 1 && Frames[Frames.Count - 2] != null && Frames[Frames.Count - 1] != null
                && Frames[Frames.Count - 2].Distance(Frames[Frames.Count - 1]) < 1e-3;
        }

        /// <summary>
        /// The default length direction of a plate on a member of the given direction: the
        /// horizontal direction across it.
        /// </summary>
        protected Vector3d GetDefaultL(Vector3d direction)
        {
            return Vector3dVXVY.CrossArbitraryWithXY(direction, 1);
        }

        /// <summary>
        /// The line along the plate's length on its face ofset along the normal (reversed: pointing
        /// back).
        /// </summary>
        public RayD GetSurfaceRay(double ofset, bool reverse = false)
        {
            var r = new RayD(Position + Normal * ofset, MainDirection);
            return reverse ? r.GetReverse() : r;
        }

        /// <summary>
        /// The plate's member other than the given one (the last member when none is given).
        /// </summary>
        public Frame GetOtherFrame(Frame except = null)
        {
            return except == null ? Frames.LastOrDefault() : Frames.FirstOrDefault(t => t != except);
        }

        /// <summary>
        /// Lines on the plate's face along the asal members, pointing towards the chord, and last
        /// the chord's: each member's axis projected into the plate plane.
        /// </summary>
        public RayD[] GetAxes_PlateFaceWithChord(Frame chord, Frame[] asal)
        {
            var frames = asal ?? Frames.Where(t => t != chord).ToArray();
            return frames.Where(t => t != null).Concat(new[] { chord }.Where(t => t != null)).Select(f =>
            {
                var start = f.DrawStart - Normal * Normal.Dot(f.DrawStart - Position);
                var dir = f.DirectionX - Normal * Normal.Dot(f.DirectionX);
                if (chord != null && (chord.GetClosestPointTo(start, Geometry3d.CoordinateAxis.X) - start).Dot(dir) < 0)
                    dir = -dir;
                return new RayD(start, dir);
            }).ToArray();
        }

        /// <summary>
        /// Tolerance of the thickness comparison in IsShapeCongruent.
        /// </summary>
        protected const float MinimumTolerance = 0.01f;

        /// <summary>
        /// Smallest angle (radians) at which a direction still counts as leaving the plate plane.
        /// </summary>
        public double GetMinimumAngle()
        {
            return 0.01;
        }

        /// <summary>
        /// Outline size and name follow the outline; the outline change itself is all they need,
        /// since Size and FullName are read from it.
        /// </summary>
        void UpdateMaterialSize()
        {
            _drawingentity = null;
        }

        protected void NameingUpdate()
        {
            _drawingentity = NamingConstant.Plate + ", " + Size;
        }

        /// <summary>
        /// A small sphere at the mass centre.
        /// </summary>
        public Entity GetMassCenterPointEntity()
        {
            return new Sphere(3, (Vector3f)MassCenter, System.Drawing.Color.Red);
        }

        /// <summary>
        /// count points of the unit circle, the first on the X axis.
        /// </summary>
        static Vector2d[] GetCircle(int count)
        {
            var points = new Vector2d[count];
            for (int i = 0; i < count; i++)
            {
                var a = 2 * Math.PI * i / count;
                points[i] = new Vector2d(Math.Cos(a), Math.Sin(a));
            }
            return points;
        }

        /// <summary>
        /// A planar face of the outline (plate-axis points) placed at origin, facing normal.
        /// </summary>
        Solid CreateFromPlanePoints(Vector2d[] points, object material, Vector3d origin, Vector3d normal, object holes, object chamfers, object tag)
        {
            var face3d = points.Select(t => origin + ConvertPoint_2d_to_3d(t)).ToArray();
            return new Solid(SolidFace.CreatePolygonFaceForceNormal(face3d, normal));
        }

        /// <summary>
        /// A cylinder of the given radius and length whose axis starts at basepoint along axis.
        /// </summary>
        static Solid CreateCylinder(float radius, float length, Vector3d axis, Vector3d basepoint)
        {
            axis = axis.Normalize();
            var x = Math.Abs(axis.Dot(Vector3d.XAxis)) < 0.9 ? axis.Cross(Vector3d.XAxis).Normalize() : axis.Cross(Vector3d.YAxis).Normalize();
            var y = axis.Cross(x);
            return Solid.CreateElipsExtrudeSolid(axis, basepoint, x * radius, y * radius, length, 2 * Math.PI, 12, true);
        }

        static SolidBrep CreateBrepCylinder(float radius, float length, Vector3d axis, Vector3d basepoint)
        {
            axis = axis.Normalize();
            var x = Math.Abs(axis.Dot(Vector3d.XAxis)) < 0.9 ? axis.Cross(Vector3d.XAxis).Normalize() : axis.Cross(Vector3d.YAxis).Normalize();
            var y = axis.Cross(x);
            var circle = Enumerable.Range(0, 13).Select(i => basepoint + x * (radius * Math.Cos(2 * Math.PI * i / 12)) + y * (radius * Math.Sin(2 * Math.PI * i / 12))).ToArray();
            return new SolidBrep(new SolidFaceBrep(new CurveBrep(circle)), new SolidFaceBrep(new CurveBrep(circle.Select(t => t + axis * length).ToArray())));
        }

        /// <summary>
        /// Largest extent of the outline (plate-axis points) along dir.
        /// </summary>
        float CalculateMaxSizeofPolygon(Vector2d[] points, Vector3d dir)
        {
            if (points == null || points.Length == 0) return 0;
            var w = points.Select(t => ConvertPoint_2d_to_3d(t).Dot(dir)).ToArray();
            return (float)(w.Max() - w.Min());
        }

        /// <summary>
        /// Splits the outline polygon by the line p1-p2: the vertices (and crossing points) on the
        /// left of the line go to left, the others to right.
        /// </summary>
        static void SplitPolygonbyLine(Vector2d[] polygon, Vector2d p1, Vector2d p2, List<Vector2d> left, List<Vector2d> right)
        {
            if (polygon == null) return;
            var d = p2 - p1;
            double side(Vector2d p) => d.X * (p.Y - p1.Y) - d.Y * (p.X - p1.X);
            for (int i = 0; i < polygon.Length; i++)
            {
                var a = polygon[i];
                var b = polygon[(i + 1) % polygon.Length];
                var sa = side(a);
                var sb = side(b);
                if (sa >= 0) left.Add(a);
                if (sa <= 0) right.Add(a);
                if (sa * sb < 0)
                {
                    var cross = a + (b - a) * (sa / (sa - sb));
                    left.Add(cross);
                    right.Add(cross);
                }
            }
        }
    }

    /// <summary>
    /// The part a part was made on.
    /// </summary>
    public class PartParentInfo
    {
        public Part ParentPart { get; set; }
    }

    /// <summary>
    /// The plane a plate lies in: origin and offset from its reference.
    /// </summary>
    public class PlatePlane
    {
        public Vector3d Position { get; set; }

        public float Offset0 { get; set; }
    }

    /// <summary>
    /// Names the plate labels start with.
    /// </summary>
    public static class NamingConstant
    {
        public const string Plate = "PL";
    }

    /// <summary>
    /// Wire-draw settings of part solids on the screen.
    /// </summary>
    public static class Entityattribbute
    {
        public static float Screenssolidwidthpixel = 1f;
        public static System.Drawing.Color Screenwiresolidcolor = System.Drawing.Color.Black;
    }
}
