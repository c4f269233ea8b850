using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// The layers of a drawing; a new list holds layer "0".
    /// </summary>
    [Serializable]
    public class Layers : List<Layer>
    {
        /// <summary>
        /// The drawing's screen resolution value (driForSomeEnds) kept with its layers.
        /// </summary>
        public int baseddri;
        /// <summary>
        /// Grid spacing in X and Y, and the number of grid steps the smaller one is divided into.
        /// </summary>
        public Vec2 Grid = new Vec2(10, 10);
        public double GridMax = 100;

        public Layers()
        {
            Add(new Layer(this) { Name = "0", Color = 7 });
        }

        public Layer this[string Name] => Find(l => string.Equals(l.Name, Name, StringComparison.OrdinalIgnoreCase));

        public List<string> ToNamesList() => this.Select(l => l.Name).ToList();

        /// <summary>
        /// A new list with a copy of each layer.
        /// </summary>
        public Layers Clone()
        {
            Layers c = new Layers();
            c.Clear();
            c.baseddri = baseddri;
            c.Grid = Grid;
            c.GridMax = GridMax;
            foreach (Layer l in this)
            {
                Layer n = new Layer(c);
                l.CarbonCopy(n);
                c.Add(n);
            }
            return c;
        }
    }

    /// <summary>
    /// The text styles of a drawing, found by name.
    /// </summary>
    [Serializable]
    public class TextStyles : List<TextStyle>
    {
        internal DrawingFormats MyDrawingBase;

        public TextStyles(DrawingFormats MyDrawingBase)
        {
            this.MyDrawingBase = MyDrawingBase;
        }

        public TextStyle this[string Name] => Find(s => string.Equals(s.Name, Name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// True when a style of that name is in the list.
        /// </summary>
        public bool ContainsName(string Name) => this[Name] != null;

        /// <summary>
        /// Adds a style of that face name and height, whose dimension values round up to Adi.
        /// </summary>
        public TextStyle NewTextStyle(string TypeFace, float Height, double Adi)
        {
            TextStyle s = new TextStyle(this) { Name = TypeFace, Font = TypeFace, Height = Height, Adi = Adi, WidthFactor = 1 };
            Add(s);
            return s;
        }
    }

    /// <summary>
    /// The dimension styles of a drawing, found by name.
    /// </summary>
    [Serializable]
    public class DimStyles : List<DimStyle>
    {
        internal DrawingFormats MyDrawingBase;

        public DimStyles(DrawingFormats MyDrawingBase)
        {
            this.MyDrawingBase = MyDrawingBase;
        }

        public DimStyle this[string Name] => Find(s => string.Equals(s.Name, Name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// True when a style of that name is in the list.
        /// </summary>
        public bool ContainsName(string Name) => this[Name] != null;
    }
}
