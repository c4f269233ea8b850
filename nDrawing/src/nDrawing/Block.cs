/*
 * Keeps a named group of drawing entities. Its factory methods build lines, polylines, circles,
 * arcs, texts, dimensions and inserts, add each one to the block's Entities collection and return
 * it. Every new entity gets the collection's AEC. The constructor takes that AEC from the owning
 * Blocks' drawing, or leaves it null when no owner is given. Layer and color fall back to
 * drawing-level values when the block has none of its own. Dimensions copied from another drawing
 * are bound to the dimension style of the same name in this block's drawing.
 */
using System;
using System.Collections.Generic;
using Genel;
using static Genel.Tools2D;
using System.Drawing.Drawing2D;
namespace nDrawing
{
    [Serializable]
    public partial class Block
    {
       internal int Handle;
       /// <summary>
       /// Shared by all blocks: the next value that Handle2 will hand out.
       /// </summary>
       static internal int HANDLENEEDED=2;
        /// <summary>
        /// Each read returns the current counter and advances it by two. With the counter at 2, a
        /// read returns 2 and leaves 4, and the next read returns 4, so handles are spaced by two
        /// across every Block.
        /// </summary>
        internal int Handle2 { get { HANDLENEEDED += 2; return HANDLENEEDED - 2;} }
        internal Blocks MyBlockBase;
        public Entities Entities;
        public string Name;
        Layer layer;
        /// <summary>
        /// Values below 256 are the block's own color index; a stored value of 256 or more makes
        /// Color defer to the layer.
        /// </summary>
        internal int color=0;
 
        public Block(Blocks MyBlockBase, string Name)
        {
            this.MyBlockBase = MyBlockBase;
            // A block not attached to a Blocks collection gets entities with no AEC.
            Entities = new Entities(this.MyBlockBase == null ? null : this.MyBlockBase.MyDrawingBase.AEC);
            this.Name = Name;
      
        }
        public Layer Layer
        {
            get
            {
                // A block without a layer of its own reports the drawing's first layer.
                return layer == null ? MyBlockBase.MyDrawingBase.Layers[0] : layer;
            }
            set
            {
                layer = value;
            }
        }
        public int Color
        {
            get
            {
                // This reads the backing layer field, not the Layer property, so the first-layer
                // fallback is not used here.
                return color<256? color:layer.LayerColor;
            }
            set
            {
                // A value of 256 or more is not stored as given: the field receives the current
                // Color instead, so with color 3 setting 300 leaves 3.
                color = value<256? value: Color;
            }
        }
        public Line AddLine(double X1, double Y1, double X2, double Y2)
        {
            // A zero-length line is not created; the caller gets null and nothing is added.
            if (X1 == X2 && Y1 == Y2) return null;
            Line l = new Line(X1, Y1, X2, Y2, Entities.AEC);
            Entities.Add(l);
            return l;
        }
        public Line AddLine(Vec2 P1, Vec2 P2)
        {
            return AddLine(P1.X, P1.Y, P2.X, P2.Y);
        }
        internal void Add(Entity item)
        {
            Entities.Add(item);
        }
        public PoliLine AddPoliLine()
        {
            PoliLine p = new PoliLine(Entities.AEC);
            Entities.Add(p);
            return p;
        }
        public Circle AddCircle(double X, double Y, double R)
        {
            Circle c = new Circle(Entities.AEC, X, Y, R);
            Entities.Add(c);
            return c;
        }
        public Arc AddArc()
        {
            Arc a = new Arc(Entities.AEC);
            Entities.Add(a);
            return a;
        }
        public Text AddText(double X, double Y, string s)
        {
            Text t = new Text(Entities.AEC, X, Y, s);
            Entities.Add(t);
            return t;
        }
        /// <summary>
        /// A null source gives null. The style is looked up by name in this block's drawing, so the
        /// source style need not belong to it. The text is copied in place with a zero offset, and
        /// its changed flag is carried over.
        /// </summary>
        public Dimension AddDimCopyFrom(Dimension DimFromOtherDrw, DrawingFormats f)
        {
            if (DimFromOtherDrw == null) return null;
            Dimension d = new Dimension(Entities.AEC);
            CopyProps(DimFromOtherDrw, d, this.MyBlockBase.MyDrawingBase.GetStyleByName(DimFromOtherDrw.Style.Name), f);

            if (DimFromOtherDrw.DimText != null)
            {
                d.DimText = DimFromOtherDrw.DimText.CopyTo(0, 0) as Text;
                d.textchanged = DimFromOtherDrw.textchanged;
            }
            this.Entities.Add(d);
            return d;
        }
        /// <summary>
        /// Copies geometry, scale and hide/override flags field by field. The override and
        /// hidden-item maps are merged key by key into the destination's existing maps, not
        /// replaced.
        /// </summary>
        void CopyProps(Dimension source, Dimension dest, DimStyle dimstyle, DrawingFormats f)
        {
            dest.Style = dimstyle;
            dest.Posittooffset = source.Posittooffset;
            dest.offset = source.offset;
            dest.defPoint1 = source.defPoint1;
            dest.defPoint2 = source.defPoint2;
            dest.linePosition = source.linePosition;
            dest.total = source.total;
            dest.textPosition = source.textPosition;
            dest.ScaleFactor = source.ScaleFactor;
            dest.IsDimensionHideloaded = source.IsDimensionHideloaded;
            dest.IsDimensionStyleOverloaded = source.IsDimensionStyleOverloaded;
            foreach (var item in source.OverloadedStyles)
            {
                dest.OverloadedStyles[item.Key] = item.Value;
            }
            foreach (var item in source.HiddenItems)
            {
                dest.HiddenItems[item.Key]=item.Value;
            }

        }
        public Dimension AddDimAligned(double DefPoint1_X, double DefPoint1_Y, double DefPoint2_X, double DefPoint2_Y, double LinePosition_X, double LinePosition_Y)
        {
            Dimension d = new Dimension(Entities.AEC);
            d.InitDimentionASCAD(DefPoint1_X, DefPoint1_Y, DefPoint2_X, DefPoint2_Y, LinePosition_X, LinePosition_Y, 0);

            this.Entities.Add(d);
            return d;
        }
        public Dimension AddDimAligned(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition)
        {
            return AddDimAligned(DefPoint1.X, DefPoint1.Y, DefPoint2.X, DefPoint2.Y, LinePosition.X, LinePosition.Y);
        }
        public Insert AddInsert(Block Block)
        {
            if (Block == null) return null;
            // The insert only holds a reference to the given block; the block's entities are not
            // copied.
            var CurInsert = new Insert(this.Entities.AEC);
            CurInsert.Block = Block;
            this.Entities.Add(CurInsert);
            return CurInsert;
        }

        public int Count { get { return this.Entities.Count; } }
        /// <summary>
        /// The most recently added entity, read at index Count - 1.
        /// </summary>
        public Entity Last { get { return this.Entities[this.Entities.Count - 1]; } }
    
        public override string ToString()
        {
            return "Blok " + Name + " " + Entities.Count;
        }
        internal void RedefineProp(DrawingBase b)
        {
        }
    }
}
