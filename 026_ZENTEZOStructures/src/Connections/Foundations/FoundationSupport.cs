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
    /// A point in the plane of a column base, relative to the column axis.
    /// </summary>
    public struct Point
    {
        public double X;
        public double Y;

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// The point moved by dx, dy.
        /// </summary>
        public Point GetTranslatedPoint(double dx, double dy)
        {
            return new Point(X + dx, Y + dy);
        }

        /// <summary>
        /// The point mirrored about the column's axis along the given axis.
        /// </summary>
        public Point MirrorMH(Frame column, tMirrorAxis axis)
        {
            return axis == tMirrorAxis.X ? new Point(X, -Y) : new Point(-X, Y);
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
        /// Anchors of the diameter, rows and columns given.
        /// </summary>
        public AnchorFoundBasePlateBox(int diameter, int rows, int columns)
        {
            AnchorDiameter = diameter;
            Rows = rows;
            Columns = columns;
        }

        public int AnchorDiameter { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }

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
    /// Base plate of a column, placed relative to the column axis.
    /// </summary>
    public class PartPlateColumnBase : PartPlate, IColumnBasePart
    {
        public Point CordinatesWRTColumn { get; private set; }

        public void SetCordinatesWRTColumn(Point point)
        {
            CordinatesWRTColumn = point;
        }

        public void SetParents(DetailBase connection)
        {
            ParentConnection = connection;
        }

        /// <summary>
        /// The plate of the part, as its finite-element model takes it.
        /// </summary>
        public PartPlate Plate => this;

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
        /// The welds of the base plate, and the share of the column force they carry.
        /// </summary>
        public ColumnBaseWelds Welds { get; } = new ColumnBaseWelds();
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
