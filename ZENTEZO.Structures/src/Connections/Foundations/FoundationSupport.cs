using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// A point (or a step) in the axes of a column base: X and Y in the plane of the base plate,
    /// measured from the column axis, Z along the column.
    /// </summary>
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Point(double x, double y, double z) : this(x, y)
        {
            Z = z;
        }

        /// <summary>
        /// The point moved by dx, dy (and dz).
        /// </summary>
        public Point GetTranslatedPoint(double dx, double dy)
        {
            return new Point(X + dx, Y + dy, Z);
        }

        public Point GetTranslatedPoint(double dx, double dy, double dz)
        {
            return new Point(X + dx, Y + dy, Z + dz);
        }

        /// <summary>
        /// The point moved by dx, and by dy the other way when negativey (to the side of the X
        /// axis below it).
        /// </summary>
        public Point GetTranslatedPoint(double dx, double dy, bool negativey)
        {
            return new Point(X + dx, Y + (negativey ? -dy : dy), Z);
        }

        /// <summary>
        /// The point moved by the step given as a point (none: no point).
        /// </summary>
        public Point GetTranslatedPoint(Point step)
        {
            return step == null ? null : this + step;
        }

        /// <summary>
        /// The point moved by the distance along X (across the web).
        /// </summary>
        public Point GetTranslatedPoint(float dx)
        {
            return new Point(X + dx, Y, Z);
        }

        /// <summary>
        /// The point mirrored about the column's axis along the given axis.
        /// </summary>
        public Point MirrorMH(Frame column, tMirrorAxis axis)
        {
            return axis == tMirrorAxis.X ? new Point(X, -Y, Z) : new Point(-X, Y, Z);
        }

        /// <summary>
        /// The point mirrored about the line along the given axis through the centre point.
        /// </summary>
        public Point Mirror(tMirrorAxis axis, Point center)
        {
            return axis == tMirrorAxis.X ? new Point(X, 2 * center.Y - Y, Z) : new Point(2 * center.X - X, Y, Z);
        }

        /// <summary>
        /// The point mirrored about the base's axis given (through the column axis).
        /// </summary>
        public Point GetMirroredPoint(Axis axis)
        {
            switch (axis)
            {
                case Axis.X: return new Point(X, -Y, Z);
                case Axis.Y: return new Point(-X, Y, Z);
                default: return new Point(X, Y, -Z);
            }
        }

        /// <summary>
        /// The point taken along Z onto the cut's plane (the point itself when there is no plane or
        /// the plane stands along Z).
        /// </summary>
        public Point SetInPlaneElement(ConnectionCuts.ColumnCutPlane plane)
        {
            if (plane == null || Math.Abs(plane.Normal.Z) < 1e-9)
                return this;
            var n = plane.Normal;
            var z = plane.Origin.Z - (n.X * (X - plane.Origin.X) + n.Y * (Y - plane.Origin.Y)) / n.Z;
            return new Point(X, Y, z);
        }

        public static Point operator +(Point a, Point b) => new Point(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Point operator -(Point a, Point b) => new Point(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static Point operator *(Point a, double f) => new Point(a.X * f, a.Y * f, a.Z * f);

        public static Point operator *(double f, Point a) => a * f;
    }

    /// <summary>
    /// The node a column base part is laid from, in the axes of the base.
    /// </summary>
    public class Node : Point
    {
        public Node(double x, double y, double z) : base(x, y, z)
        {
        }
    }

    /// <summary>
    /// The axes of a column base.
    /// </summary>
    public enum Axis
    {
        X,
        Y,
        Z,
    }

    /// <summary>
    /// Unit factors of the column base lengths (the model is in mm).
    /// </summary>
    public static class WD
    {
        public static class UFloat
        {
            public const float mm = 1f;
            public const float cm = 10f;
            public const float m = 1000f;
        }
    }

    /// <summary>
    /// Unit directions on the column's section, in the axes of the column base: along its web and
    /// along its flanges.
    /// </summary>
    public static class DirectionOnColumn
    {
        public static Point Web => new Point(0, 1, 0);

        public static Point Flange => new Point(1, 0, 0);
    }

    /// <summary>
    /// Angle conversions of the column bases.
    /// </summary>
    public static class MathHelper
    {
        public static float ToDegree(double radians) => (float)(radians * 180.0 / Math.PI);

        public static float ToRadian(double degrees) => (float)(degrees * Math.PI / 180.0);
    }

    /// <summary>
    /// Lines of the column base plane.
    /// </summary>
    public static class CoordinateSystem
    {
        /// <summary>
        /// The line through two points (in the base plate's plane).
        /// </summary>
        public class Line
        {
            public Point P1 { get; set; }

            public Point P2 { get; set; }
        }
    }

    /// <summary>
    /// Intersections of the column base lines.
    /// </summary>
    public static class Intersection
    {
        /// <summary>
        /// Where the two lines cross in the base plate's plane (X, Y), with Z taken on the first
        /// line; none when they are parallel.
        /// </summary>
        public static Point LineLine(CoordinateSystem.Line a, CoordinateSystem.Line b)
        {
            double d1x = a.P2.X - a.P1.X, d1y = a.P2.Y - a.P1.Y;
            double d2x = b.P2.X - b.P1.X, d2y = b.P2.Y - b.P1.Y;
            var den = d1x * d2y - d1y * d2x;
            if (Math.Abs(den) < 1e-12)
                return null;
            var t = ((b.P1.X - a.P1.X) * d2y - (b.P1.Y - a.P1.Y) * d2x) / den;
            return new Point(a.P1.X + t * d1x, a.P1.Y + t * d1y, a.P1.Z + t * (a.P2.Z - a.P1.Z));
        }
    }

    /// <summary>
    /// Axis a column base is mirrored about.
    /// </summary>
    public enum tMirrorAxis
    {
        X,
        Y,
    }

    /// <summary>
    /// The foot of a column (its lower end), where the base parts are laid out.
    /// </summary>
    public static class ColumnFoot
    {
        /// <summary>
        /// The column's foot (its lower end) and the direction up along it.
        /// </summary>
        public static Vector3d Foot(Frame column, out Vector3d up)
        {
            up = column.DrawStart.Z <= column.DrawEnd.Z ? column.DirectionX : -column.DirectionX;
            return column.DrawStart.Z <= column.DrawEnd.Z ? column.DrawStart : column.DrawEnd;
        }

        /// <summary>
        /// A direction of the column's section carried along the column onto the level plane: under
        /// a plumb column the direction itself, under a leaning one longer by as much as the level
        /// cut across the column is wider than its section that way (1 / cos of the lean).
        /// </summary>
        public static Vector3d Level(Frame column, Vector3d direction)
        {
            var axis = column.DirectionX;
            return direction - axis * (direction.Z / axis.Z);
        }

        /// <summary>
        /// The direction of the column's section as seen from above the foot (a level one as it
        /// is).
        /// </summary>
        public static Vector3d LevelUnit(Frame column, Vector3d direction)
        {
            return direction.Z == 0 ? direction : Level(column, direction).Normalize();
        }

        /// <summary>
        /// The level direction at the angle (degrees from the section's height axis toward its
        /// width axis) as seen from above the foot.
        /// </summary>
        public static Vector3d LevelDirection(Frame column, double angle)
        {
            var a = angle * Math.PI / 180;
            return LevelUnit(column, column.DirectionZ * Math.Cos(a) + column.DirectionY * Math.Sin(a));
        }

        /// <summary>
        /// The height and width of the level cut across the column at its foot (its section's
        /// under a plumb column).
        /// </summary>
        public static (float Height, float Width) LevelSize(Frame column)
        {
            double Stretch(Vector3d direction) => direction.Z == 0 ? 1 : Level(column, direction).Length;
            return ((float)(column.Height * Stretch(column.DirectionZ)), (float)(column.Width * Stretch(column.DirectionY)));
        }

        /// <summary>
        /// Lays the plate out level under the column's foot, below the given depth: its top face
        /// there, its height along the section's height and its width along the section's width
        /// as seen from above, moved by the point from the column axis.
        /// </summary>
        public static void Place(PartPlate plate, Frame column, Point at, float height, float width, float depth)
        {
            var foot = Foot(column, out _);
            var down = new Vector3d(0, 0, -1);
            plate.Normal = down;
            plate.MainDirection = LevelUnit(column, column.DirectionZ);
            plate.TopDirection = LevelUnit(column, column.DirectionY);
            plate.Position = foot + down * (depth + plate.Thickness / 2) + plate.MainDirection * (at?.X ?? 0) + plate.TopDirection * (at?.Y ?? 0);
            plate.SetPlatePoints(new Vector2d(-height / 2, -width / 2), new Vector2d(height / 2, -width / 2), new Vector2d(height / 2, width / 2), new Vector2d(-height / 2, width / 2));
        }
    }

    /// <summary>
    /// Extents of a column's end cut about the column axis.
    /// </summary>
    public class RectOfsetInfo
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
    }

    /// <summary>
    /// A column base part placed relative to the column axis.
    /// </summary>
    public interface IColumnBasePart
    {
        Point CordinatesWRTColumn { get; }

        void SetCordinatesWRTColumn(Point point);

        void SetParents(DetailBase connection);
    }

    /// <summary>
    /// Anchors in a rectangular base plate, at one of four corner layouts.
    /// </summary>
    public class AnchorFoundBasePlateBox : Connectors.AnchorFoundBasePlate
    {
        public AnchorFoundBasePlateBox()
        {
        }

        /// <summary>
        /// Anchors of the diameter, rows and columns given, L-shaped (the shape a saved anchor
        /// reads as, StringDataReader.ReadAnchorShape) and 20 diameters long (TS 500 9.1.2's
        /// shortest anchorage) until the anchor shape editor sets them.
        /// </summary>
        public AnchorFoundBasePlateBox(int diameter, int rows, int columns)
        {
            AnchorDiameter = diameter;
            Rows = rows;
            Columns = columns;
            Shape = new Connectors.AnchorBolts.AnchorShapes.AnchorShapeL { D = diameter, L = 20 * diameter };
        }

        public int AnchorDiameter { get; set; }

        /// <summary>
        /// Anchors along the column section's height (N1) and along its width (N2).
        /// </summary>
        public int Rows { get => N1; set => N1 = value; }
        public int Columns { get => N2; set => N2 = value; }

        /// <summary>
        /// Distance of the anchors from the column section and from the plate's edges: 1.5 d0,
        /// d0 the hole, 2 mm wider than the anchor (the bolts' own e1 minimum).
        /// </summary>
        public float EdgeDistance => 1.5f * (AnchorDiameter + 2);

        /// <summary>
        /// The anchors' holes, d0.
        /// </summary>
        public override float CutDiameter => AnchorDiameter + 2;

        /// <summary>
        /// Lays the anchors out on the connection's base plate (a steel beam's on concrete, or a
        /// general anchor joint's: the plate in slot 0 on the beam's end, under the sub frame; a
        /// column top's: the plate in slot 0 on the column, under the beam lying on it, or under
        /// the truss's chord its bottom plate is laid for):
        /// the outer ones an edge distance outside the column's level cut (the beam's section),
        /// the others evenly between them.
        /// </summary>
        protected override void CreateInner()
        {
            var connection = ParentConnection as ConnectionCFBase;
            var general = (ParentConnection as GeneralConnection.GeneralAnchorConnection)?.Sub;
            var column = connection?.Columns?.FirstOrDefault() ?? general ?? (ParentConnection as SteelConcreteConnections.SteelBeamConcreteEndPlateBase)?.Beam
                ?? (ParentConnection as Truses.BeamConcreteColumnTopConnection2)?.BottomFrame ?? (ParentConnection as Truses.BeamConcreteColumnTopConnection)?.BottomFrame
                ?? (ParentConnection as Truses.BeamConcreteColumnTopConnectionMulti)?.BottomFrame?.FirstOrDefault()
                ?? Plates.Take(1).Concat(AncHorParts).OfType<ConnectionParts.EndPlate.TrussBottomPlate>().FirstOrDefault()?.DirFrame;
            var plate = connection?.BasePlate ?? Plates[0];
            if (column == null || plate == null)
                return;
            Plates[0] = plate;
            var level = connection != null || general != null ? ColumnFoot.LevelSize(column) : (Height: (float)column.Height, Width: (float)column.Width);
            var span1 = level.Height + 2 * EdgeDistance;
            var span2 = level.Width + 2 * EdgeDistance;
            Distances1 = Rows > 1 ? Enumerable.Repeat(span1 / (Rows - 1), Rows - 1).ToArray() : new float[0];
            Distances2 = Columns > 1 ? Enumerable.Repeat(span2 / (Columns - 1), Columns - 1).ToArray() : new float[0];
            Plane1 = new PlaneD(plate.Position, plate.MainDirection);
            Plane2 = new PlaneD(plate.Position, plate.TopDirection);
            // Round the column axis: a column base plate's middle stands off it by half the
            // difference of the plate's opposite borders.
            var box = plate as ConnectionParts.EndPlate.PartPlateColumnBase;
            var axis = box == null ? plate.Position : plate.Position - plate.MainDirection * ((box.HTop - box.HBottom) / 2) - plate.TopDirection * ((box.BRight - box.Bleft) / 2);
            Position = axis - plate.MainDirection * (Rows > 1 ? span1 / 2 : 0) - plate.TopDirection * (Columns > 1 ? span2 / 2 : 0);
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// A box anchor copy keeping the diameter, rows, columns and corner layout.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            var copy = (AnchorFoundBasePlateBox)base.CreateCopy();
            copy.AnchorDiameter = AnchorDiameter;
            copy.Rows = Rows;
            copy.Columns = Columns;
            copy.AnchorPosition = AnchorPosition;
            return copy;
        }

        public TypeAnchorPosition AnchorPosition { get; set; }

        /// <summary>
        /// The plate the anchors hold (the base plate, slot 0 of Plates).
        /// </summary>
        public PartPlate AnchorPlate => Plates[0];

        public enum TypeAnchorPosition
        {
            Location1,
            Location2,
            Location3,
            Location4,
        }
    }

    /// <summary>
    /// Creation parameter answered by selecting frames (the columns).
    /// </summary>
    public class ConnectionCreaterParameterFrameArray : ConnectionCreaterParameterBase
    {
        public object Value;
        public Type[] SelectableTypes;
        public string Name { get; set; }
        public ConctraintFeedBack.ConstraintType ConstraintType { get; set; }
    }

    /// <summary>
    /// Creation parameter answered by selecting a concrete element (the foundation).
    /// </summary>
    public class ConnectionCreaterParameterConcreteElement : ConnectionCreaterParameterBase
    {
        public object Value;
        public Type[] SelectableTypes;
        public string Name { get; set; }
        public ConctraintFeedBack.ConstraintType ConstraintType { get; set; }
    }

    /// <summary>
    /// A block of concrete that anchors are set in (the sample foundation of a column base).
    /// </summary>
    public class CuboidConcreteElement : StructureElements.Foundation.IAncharableObject
    {
        public Materials.FrameConcreteMaterial Material { get; set; }

        public float Height { get; set; }

        public float GetH()
        {
            return Height;
        }

        /// <summary>
        /// The block is no element of the model.
        /// </summary>
        public StructureElements.StructureElement StructureElement => null;

        public List<string> ReportParagraphs { get; } = new List<string>();

        public void AddReportParagraph(string paragraph)
        {
            ReportParagraphs.Add(paragraph);
        }
    }

    /// <summary>
    /// Base plate of a box-section column.
    /// </summary>
    public class PartBasePlateBoxSection : PartPlateColumnBase
    {
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// Base plate of a column, placed relative to the column axis: a rectangular plate at the
    /// column's end, as its radial sister is a radial one, so the end plate panel edits it.
    /// </summary>
    public class PartPlateColumnBase : PartPlateFrameEndRectangle, Foundations.IColumnBasePart
    {
        public Foundations.Point CordinatesWRTColumn { get; private set; }

        public void SetCordinatesWRTColumn(Foundations.Point point)
        {
            CordinatesWRTColumn = point;
        }

        public void SetParents(DetailBase connection)
        {
            ParentConnection = connection;
        }

        public PartPlateColumnBase()
        {
            Thickness = 20;
        }

        /// <summary>
        /// Size of the plate along the column section's height (its length as an end plate) and,
        /// as Width, along its width.
        /// </summary>
        public float Height { get => Lenght; set => Lenght = value; }

        /// <summary>
        /// Lays the plate out under the foot of its connection's column (a general anchor joint's
        /// sub frame, its anchors the joint's Bolt): the column section (H along its height, B
        /// along its width) and its borders beyond it, HTop and HBottom along the height, Bleft
        /// and BRight along the width (BRight on the side the width axis points to), its middle
        /// off the column axis by half the difference of opposite borders. A border left at what
        /// the plate was last laid with takes two edge distances of the anchors plus Margin (the
        /// anchors stand one outside the section, the plate's edge one beyond them); one set
        /// otherwise (the base plate panel) stays.
        /// </summary>
        protected override void CreateInner()
        {
            var connection = ParentConnection as Foundations.ConnectionCFBase;
            var general = ParentConnection as GeneralConnection.GeneralAnchorConnection;
            var column = connection?.Columns?.FirstOrDefault() ?? general?.Sub;
            if (column == null)
                return;
            var e = ((connection?.Anchor ?? general.Bolt) as Foundations.AnchorFoundBasePlateBox)?.EdgeDistance ?? 0;
            var border = 2 * e + Margin;
            float Follow(float b) => b == laidborder ? border : b;
            (HTop, HBottom, Bleft, BRight, laidborder) = (Follow(HTop), Follow(HBottom), Follow(Bleft), Follow(BRight), border);
            var level = Foundations.ColumnFoot.LevelSize(column);
            (H, B) = (level.Height, level.Width);
            Height = H + HTop + HBottom;
            Width = B + Bleft + BRight;
            var at = (CordinatesWRTColumn ?? new Foundations.Point(0, 0)).GetTranslatedPoint((HTop - HBottom) / 2, (BRight - Bleft) / 2);
            Foundations.ColumnFoot.Place(this, column, at, Height, Width, 0);
        }

        /// <summary>
        /// The border the plate was last laid with by its anchors (0 before it is laid).
        /// </summary>
        private float laidborder;

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// The plate of the part, as its finite-element model takes it.
        /// </summary>
        public PartPlate Plate => this;

        /// <summary>
        /// How far the plate reaches beyond its anchors' edge distance on each side (0 unless
        /// set).
        /// </summary>
        public float Margin { get; set; }

        /// <summary>
        /// The holes of the plate, as its finite-element model takes them (one a bolt of its
        /// connection).
        /// </summary>
        public FemModels.BasePlateFemModelHole[] GetBasePlateModelHoles()
        {
            return new FemModels.BasePlateFemModelHole[0];
        }
    }

    /// <summary>
    /// Concrete block under a column base plate, placed relative to the column axis.
    /// </summary>
    public class PartPlateColumnBaseConcrete : PartPlate, Foundations.IColumnBasePart
    {
        public Foundations.Point CordinatesWRTColumn { get; private set; }

        public void SetCordinatesWRTColumn(Foundations.Point point)
        {
            CordinatesWRTColumn = point;
        }

        public void SetParents(DetailBase connection)
        {
            ParentConnection = connection;
        }

        public float Height { get; set; }
        public float Width { get; set; }

        /// <summary>
        /// Lays the block out under its connection's base plate. A block not sized by its
        /// connection takes the plate's size rounded up to the next 100, and 0.4 of that width as
        /// its depth (as the circular column bases size theirs). Under a circular base's level
        /// plate it lies level too.
        /// </summary>
        protected override void CreateInner()
        {
            var radial = (ParentConnection as Foundations.ConnectionCFCircleBase)?.BasePlate;
            if (radial?.PlatePoints?.Length > 0)
            {
                (Normal, MainDirection, TopDirection) = (radial.Normal, radial.MainDirection, radial.TopDirection);
                Position = ((PartPlate)radial).Position + radial.Normal * ((radial.Thickness + Thickness) / 2);
                SetPlatePoints(new Vector2d(-Height / 2, -Width / 2), new Vector2d(Height / 2, -Width / 2), new Vector2d(Height / 2, Width / 2), new Vector2d(-Height / 2, Width / 2));
                return;
            }
            var connection = ParentConnection as Foundations.ConnectionCFBase;
            var column = connection?.Columns?.FirstOrDefault();
            var plate = connection?.BasePlate;
            if (column == null || plate == null)
                return;
            if (Height == 0 || Width == 0)
            {
                Height = (float)(Math.Ceiling(plate.Height / 100) * 100);
                Width = (float)(Math.Ceiling(plate.Width / 100) * 100);
                Thickness = 0.4f * Width;
            }
            Foundations.ColumnFoot.Place(this, column, CordinatesWRTColumn, Height, Width, plate.Thickness);
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// The welds of the base plate, and the share of the column force they carry.
        /// </summary>
        public ColumnBaseWelds Welds { get; } = new ColumnBaseWelds();

        /// <summary>
        /// Gives the other concrete block this block's sizes and place (a new block when there is
        /// none), and returns it.
        /// </summary>
        public PartPlateColumnBaseConcrete SetGetCuboidConcreteElement(PartPlateColumnBaseConcrete other)
        {
            var c = other ?? new PartPlateColumnBaseConcrete();
            c.Height = Height;
            c.Width = Width;
            c.Thickness = Thickness;
            c.CordinatesWRTColumn = CordinatesWRTColumn;
            return c;
        }
    }

    public class ColumnBaseWelds
    {
        public float TabanLevhasıKaynakAktarımOranı { get; set; }
    }
}

namespace ZENTEZO.Structures.StructureElements.RelaConnections
{
    /// <summary>
    /// A node whose element is placed relative to it, flipped about its axes.
    /// </summary>
    public class RelaNode : NodeSt
    {
        public RelaType RelaPositionType { get; set; }

        public enum RelaType
        {
            none,
            xflip,
            yflip,
            xyflip,
        }
    }
}

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// The parts welded together at a column foot: the base plate, the anchors' weld part and the
    /// anchor plate.
    /// </summary>
    public class FoundationWeld
    {
        public List<ConnectionParts.Part> Parts { get; } = new List<ConnectionParts.Part>();

        /// <summary>
        /// Adds a part to the weld; a missing part (null) is skipped.
        /// </summary>
        public void Add(ConnectionParts.Part part)
        {
            if (part != null && !Parts.Contains(part))
                Parts.Add(part);
        }
    }
}
