// Stand-in for the WW.Cad DXF library: the drawing model and its colour, holding what the
// callers give them.
using System.Collections.Generic;

namespace WW.Cad.Model
{
    /// <summary>A DXF drawing: its tables (line types, layers, text styles), blocks and entities,
    /// written out by WW.Cad.IO.DxfWriter.</summary>
    public class DxfModel
    {
        public DxfModel()
            : this(DxfVersion.Dxf15)
        {
        }

        public DxfModel(DxfVersion version)
        {
            Version = version;
        }

        /// <summary>The AutoCAD release the file is written for (the header's $ACADVER).</summary>
        public DxfVersion Version { get; set; }

        public List<Tables.DxfLineType> LineTypes { get; } = new List<Tables.DxfLineType>();
        public List<Tables.DxfLayer> Layers { get; } = new List<Tables.DxfLayer>();
        public List<Tables.DxfTextStyle> TextStyles { get; } = new List<Tables.DxfTextStyle>();
        public List<Tables.DxfBlock> Blocks { get; } = new List<Tables.DxfBlock>();
        public Entities.DxfEntityCollection Entities { get; } = new Entities.DxfEntityCollection();
    }

    /// <summary>AutoCAD releases by their DXF version: R12 and 2000.</summary>
    public enum DxfVersion
    {
        Dxf12,
        Dxf15
    }

    /// <summary>An entity or layer colour, held as ARGB.</summary>
    public struct Color
    {
        public int Argb { get; private set; }

        public static Color CreateFrom(System.Drawing.Color color)
        {
            return new Color { Argb = color.ToArgb() };
        }

        public static Color CreateFrom(Entities.EntityColors color)
        {
            return new Color { Argb = System.Drawing.Color.FromName(color.ToString()).ToArgb() };
        }
    }
}

namespace WW.Cad.Model.Entities
{
    /// <summary>The named colours the callers use.</summary>
    public enum EntityColors
    {
        Green,
        LightGray,
        Brown
    }


    /// <summary>Base of all DXF entities; an entity with no layer goes on layer "0", and one with no
    /// colour takes its layer's.</summary>
    public abstract class DxfEntity
    {
        public Tables.DxfLayer Layer { get; set; }
        public Color? Color { get; set; }
    }

    public class DxfEntityCollection : List<DxfEntity>
    {
    }

    public class DxfLine : DxfEntity
    {
        public DxfLine() { }
        public DxfLine(ZENTEZO.Graphics.Vector3d start, ZENTEZO.Graphics.Vector3d end)
        {
            Start = start;
            End = end;
        }

        public ZENTEZO.Graphics.Vector3d Start { get; set; }
        public ZENTEZO.Graphics.Vector3d End { get; set; }
    }

    public class DxfPoint : DxfEntity
    {
        public ZENTEZO.Graphics.Vector3d Center { get; set; }
    }

    /// <summary>A vertex of a DxfPolyline.</summary>
    public class Vertex
    {
        public ZENTEZO.Graphics.Vector3d Position { get; set; }
    }

    public class DxfPolyline : DxfEntity
    {
        public DxfPolyline(bool closed)
        {
            Closed = closed;
        }

        public bool Closed { get; set; }
        public Vertex[] Vertices { get; set; }
    }

    /// <summary>A polyline in the XY plane.</summary>
    public class DxfPolyline2D : DxfEntity
    {
        public DxfPolyline2D(bool closed, params ZENTEZO.Graphics.Vector2d[] vertices)
        {
            Closed = closed;
            Vertices = vertices;
        }

        public bool Closed { get; set; }
        public ZENTEZO.Graphics.Vector2d[] Vertices { get; set; }
    }

    /// <summary>A single-line text. The alignment point is the insertion point for left-baseline text,
    /// else the point the alignment refers to; the rotation is in radians.</summary>
    public class DxfText : DxfEntity
    {
        public DxfText(string text, ZENTEZO.Graphics.Vector3d alignmentPoint, double height)
        {
            Text = text;
            AlignmentPoint = alignmentPoint;
            Height = height;
        }

        public string Text { get; set; }
        public ZENTEZO.Graphics.Vector3d AlignmentPoint { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public WW.Drawing.HorizontalAlignmentStyle HorizontalAlignment { get; set; }
        public WW.Drawing.VerticalAlignmentStyle VerticalAlignment { get; set; }
        public Tables.DxfTextStyle Style { get; set; }
    }

    /// <summary>An arc, counter-clockwise from StartAngle to EndAngle (radians).</summary>
    public class DxfArc : DxfEntity
    {
        public DxfArc(ZENTEZO.Graphics.Vector3d center, double radius, double startAngle, double endAngle)
        {
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public ZENTEZO.Graphics.Vector3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
    }

    public class DxfCircle : DxfEntity
    {
        public DxfCircle(ZENTEZO.Graphics.Vector3d center, double radius)
        {
            Center = center;
            Radius = radius;
        }

        public ZENTEZO.Graphics.Vector3d Center { get; set; }
        public double Radius { get; set; }
    }

    /// <summary>A reference to a block, placed at InsertionPoint, scaled and rotated (radians).</summary>
    public class DxfInsert : DxfEntity
    {
        public DxfInsert(Tables.DxfBlock block, ZENTEZO.Graphics.Vector3d insertionPoint)
        {
            Block = block;
            InsertionPoint = insertionPoint;
        }

        public Tables.DxfBlock Block { get; set; }
        public ZENTEZO.Graphics.Vector3d InsertionPoint { get; set; }
        public ZENTEZO.Graphics.Vector3d ScaleFactor { get; set; } = new ZENTEZO.Graphics.Vector3d(1, 1, 1);
        public double Rotation { get; set; }
    }

    /// <summary>A linear dimension in the XY plane between ExtensionLine1StartPoint and
    /// ExtensionLine2StartPoint, its dimension line through DimensionLineLocation. With Rotation
    /// null it is aligned (measures the distance of the two points), else it measures along the
    /// direction Rotation (radians). Text null writes the measurement.</summary>
    public class DxfDimension : DxfEntity
    {
        public ZENTEZO.Graphics.Vector3d ExtensionLine1StartPoint { get; set; }
        public ZENTEZO.Graphics.Vector3d ExtensionLine2StartPoint { get; set; }
        public ZENTEZO.Graphics.Vector3d DimensionLineLocation { get; set; }
        public double? Rotation { get; set; }
        public string Text { get; set; }
        public double TextHeight { get; set; } = 2.5;
        public double ArrowSize { get; set; } = 2.5;
    }
}

namespace WW.Cad.Model.Tables
{
    public class DxfLayer
    {
        public DxfLayer(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Color Color { get; set; }
        /// <summary>In hundredths of a millimetre.</summary>
        public short LineWeight { get; set; }
        public DxfLineType LineType { get; set; }
    }

    public class DxfLineType
    {
        /// <summary>A positive element is a dash, a negative one a gap, zero a dot.</summary>
        public DxfLineType(string name, double[] elements)
        {
            Name = name;
            Elements = elements;
        }

        public string Name { get; set; }
        public double[] Elements { get; set; }
    }

    public class DxfTextStyle
    {
        public DxfTextStyle(string name, string fontFileName)
        {
            Name = name;
            FontFileName = fontFileName;
        }

        public string Name { get; set; }
        public string FontFileName { get; set; }
    }

    public class DxfDimensionStyle
    {
    }

    /// <summary>A named group of entities, placed by DxfInsert; its entities are relative to BasePoint.</summary>
    public class DxfBlock
    {
        public DxfBlock(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public ZENTEZO.Graphics.Vector3d BasePoint { get; set; }
        public Entities.DxfEntityCollection Entities { get; } = new Entities.DxfEntityCollection();
    }
}
