// Stand-in for the WW.Cad DXF library: the drawing model and its colour, holding what the
// callers give them.
using System.Collections.Generic;

namespace WW.Cad.Model
{
    /// <summary>A DXF drawing; the callers pass it to the entity exporters.</summary>
    public class DxfModel
    {
    }

    /// <summary>An entity or layer colour, held as ARGB.</summary>
    public struct Color
    {
        public int Argb { get; private set; }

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

    /// <summary>Base of all DXF entities.</summary>
    public abstract class DxfEntity
    {
        public Tables.DxfLayer Layer { get; set; }
    }

    public class DxfEntityCollection : List<DxfEntity>
    {
    }

    public class DxfLine : DxfEntity
    {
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

    public class DxfPolyline2D : DxfEntity
    {
    }

    public class DxfText : DxfEntity
    {
    }

    public class DxfArc : DxfEntity
    {
    }

    public class DxfCircle : DxfEntity
    {
    }

    public class DxfInsert : DxfEntity
    {
    }

    public class DxfDimension : DxfEntity
    {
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
    }

    public class DxfDimensionStyle
    {
    }

    public class DxfBlock
    {
    }
}
