/*
 * Base type for every drawable entity. It keeps the shared attributes: layer, linetype, color,
 * line width, linetype scale, group, handle and free-form data. Its virtual geometry, selection,
 * transform and copy members do nothing or return empty results until a derived entity overrides
 * them. Drawing colors, pen widths and dash patterns are resolved here, falling back to the layer
 * when the entity stores 0, BYLAYER or BYBLOCK. Selection and the event gate are packed as bits in
 * one byte. Helper routines test a segment against a selection window and turn a selection command
 * into a result.
 */
using System;
using System.Collections.Generic;
using Genel;
using System.Drawing;
using static Genel.Tools2D;
using System.Drawing.Drawing2D;

namespace nDrawing
{
    /// <summary>
    /// Drawing entities. Contains line,pline,arc,circle,text to recognise in the other Entity class.
    /// </summary>
    [Serializable]
    public abstract partial class Entity
    {
        /// <summary>
        /// The collection set the entity belongs to. It may be null; CopyFormat then finds the
        /// drawing through the owning Block instead.
        /// </summary>
        protected AllEntityCollections AEC;

        /// <summary>
        /// 0 means the layer's color is used when drawing (see ColorDC).
        /// </summary>
        internal int color = 0; 
        /// <summary>
        /// 0 means the layer's width is used. DrawLineWidth then maps 0 to 1, 1 to 100 and 2 to
        /// 150, and passes other values through, so 5 stays 5.
        /// </summary>
        internal int linewidth = 0; 

        public int Handle;
        /// <summary>
        /// BYLAYER and BYBLOCK defer to the layer's linetype when a pen is built.
        /// </summary>
        public Linetype Linetype;

        public Layer Layer;
        public string AddInf;
        /// <summary>
        /// Bit flags: 0x01 is the selected state, and 0x02 (AlterColor) lets Selected raise
        /// SelectChanged. CopyFormat copies the whole byte.
        /// </summary>
        byte Ozellik = 0; 



        public ushort Group;


        public float LineTypeScale = 1;//linetypescale


        /// <summary>
        /// Selected entities color no
        /// </summary>
        protected static int SelectedColor = 7;


        public object XProperty;
        /// <summary>
        /// Excluded from serialization, so this field is null after an entity is deserialized.
        /// </summary>
        [NonSerialized]
        internal DrawingBase.CadGraphics.EntityGraphics Graphic;


		
		/// <summary>
        /// Draw brush for filling closing areas. Not Active
        /// </summary>
        [NonSerialized]
        public Brush Brush = null;



        /// <summary>
        /// Raised only by the Selected setter.
        /// </summary>
        internal event EventHandler SelectChanged;

        /// <summary>
        /// Entity is selected?
        /// </summary>
        public bool Selected
        {
            get { return (Ozellik & 0x01) > 0; }
            // The event fires only on a real change and only while bit 0x02 is set. Clearing uses
            // the mask 0xFF - 0x01 = 0xFE, which keeps the other bits.
            set { bool lsSel = Selected, CallEvent = ((Ozellik & 0x02) > 0); if (value) Ozellik |= 0x01; else Ozellik &= (0xFF - 0x01); if (value != lsSel && CallEvent) SelectChanged?.Invoke(this, null); }
        }
        /// <summary>
        /// Alterrable Color
        /// </summary>
        public bool AlterColor
        {
            get { return (Ozellik & 0x02) > 0; }
            set { if (value) Ozellik |= 0x02; else Ozellik &= (0xFF - 0x02); }
        }
        /// <summary>
        /// Create new entity
        /// </summary>
        internal Entity(AllEntityCollections AEC)
        {
            // Update is virtual, so an override runs here before the derived constructor's body
            // has run; it sees AEC already set.
            this.AEC = AEC;
            Update();
            // Set after Update, so new entities start with selection events enabled.
            AlterColor = true;
        }

        public virtual DrwngEnts MyType { get { return DrwngEnts.drForDELETE; } }

        public virtual void ChangeProp(params object[] Prop)
        {
        }
        public virtual void Update()
        {
        }

        public int Color
        {
            get { return color; }
            set { color = value; }
        }

        public virtual List<Vec2[]> ToLines()
        {
            return new List<Vec2[]>();
        }

        public virtual List<Vec2> ToPoints()
        {
            return new List<Vec2>();
        }


        /// <summary>
        /// Draw color of this entity. If this entity color is 0 return the layer's color.
        /// </summary>

        public Genel.Tools2D.DrawinColors ColorDC
        {
            // Color 0 on a layer with color 3 uses entry 3; color 0 with no layer uses 7; any
            // other value is used directly as the index.
            get { return Genel.Tools2D.DrawinColors.Colors[(color == 0) ? (Layer == null ? 7 : Layer.LayerColor) : color]; }
            set { color = value.Index; }
        }
        /// <summary>
        /// Lineweight of this entity.
        /// </summary>
        public int LineWidth
        {
            get { return linewidth; }
            set { linewidth = value; }
        }
        public static DashStyle PenStyle2DashStyle(Linetype ps)
        {
            // Maps linetype families to GDI+ styles: dashed and hidden give Dash, center gives
            // DashDot, phantom gives DashDotDot. By-layer, by-block, continuous, solid and
            // anything unlisted give Solid.
            switch (ps)
            {
                case Linetype.BYLAYER:
                    return DashStyle.Solid;
                case Linetype.BYBLOCK:
                    return DashStyle.Solid;
                case Linetype.CONTINUOUS:
                    return DashStyle.Solid;
                case Linetype.Solid:
                    return DashStyle.Solid;
                case Linetype.DASHED:
                    return DashStyle.Dash;
                case Linetype.DASHED2:
                    return DashStyle.Dash;
                case Linetype.DASHEDX2:
                    return DashStyle.Dash;
                case Linetype.HIDDEN:
                    return DashStyle.Dash;
                case Linetype.HIDDEN2:
                    return DashStyle.Dash;
                case Linetype.HIDDENX2:
                    return DashStyle.Dash;
                case Linetype.CENTER:
                    return DashStyle.DashDot;
                case Linetype.CENTER2:
                    return DashStyle.DashDot;
                case Linetype.CENTERX2:
                    return DashStyle.DashDot;
                case Linetype.PHANTOM:
                    return DashStyle.DashDotDot;
                case Linetype.PHANTOM2:
                    return DashStyle.DashDotDot;
                case Linetype.PHANTOMX2:
                    return DashStyle.DashDotDot;
                default:
                    return DashStyle.Solid;
            }

        }
        /// <summary>
        /// Uses the same set of hand-patterned linetypes as DrawPen, but unlike DrawPen it does not
        /// resolve BYLAYER or BYBLOCK through the layer.
        /// </summary>
        internal DashStyle DashStyle { get { if (Linetype != Linetype.DashDotGap && Linetype != Linetype.DASHED2 && Linetype != Linetype.DASHEDX2 && Linetype != Linetype.CENTERX2 && Linetype != Linetype.HIDDENX2 && Linetype != Linetype.PHANTOMX2 && Linetype != Linetype.CENTER2 && Linetype != Linetype.HIDDEN2 && Linetype != Linetype.PHANTOM2) { return PenStyle2DashStyle(Linetype); } return DashStyle.Custom; } }
        /// <summary>
        /// Pen to draw this enetity
        /// </summary>
        public Pen DrawPen
        {
            get
            {
                // Color comes from ColorDC and width from DrawLineWidth; both may fall back to the
                // layer.
                Pen p = Genel.Tools2D.DrawingPenBrush.Pen(ColorDC, DrawLineWidth);
                // BYLAYER and BYBLOCK both take the layer's linetype, which needs Layer to be set.
                Linetype cLT = (Linetype == Linetype.BYLAYER || Linetype == Linetype.BYBLOCK) ? Layer.LineType : Linetype;
                p.DashStyle = (cLT == Linetype.DashDotGap || cLT == Linetype.DASHED2 || cLT == Linetype.DASHEDX2 || cLT == Linetype.CENTERX2 || cLT == Linetype.HIDDENX2 || cLT == Linetype.PHANTOMX2 || cLT == Linetype.CENTER2 || cLT == Linetype.HIDDEN2 || cLT == Linetype.PHANTOM2) ? DashStyle.Custom : PenStyle2DashStyle(cLT);
                // Linetypes with hand-built patterns are set to Custom above, so they reach the
                // pattern branch below.
                if (p.DashStyle == DashStyle.Custom)
                {
                    // GDI+ measures dash lengths in multiples of the pen width, so each length is
                    // divided by DrawLineWidth to keep it fixed in drawing units, then multiplied
                    // by LineTypeScale. DASHED2 at width 100 and scale 1 gives 0.04 and 0.03,
                    // which the pen draws as 4 and 3 units.
                    float scale = LineTypeScale;
                    switch (cLT)
                    {
                        case Linetype.DashDotGap:
                            p.DashPattern = new float[] { 13f / DrawLineWidth * scale, 5f / DrawLineWidth * scale, 2.2f / DrawLineWidth * scale, 5f / DrawLineWidth * scale };
                            break;
                        case Linetype.DASHED2:
                            p.DashPattern = new float[] { 4f / DrawLineWidth * scale, 3f / DrawLineWidth * scale };
                            break;
                        case Linetype.DASHEDX2:
                            p.DashPattern = new float[] { 13f / DrawLineWidth * scale, 5f / DrawLineWidth * scale };
                            break;
                        case Linetype.CENTERX2:
                            p.DashPattern = new float[] { 40f / DrawLineWidth * scale, 10f / DrawLineWidth * scale, 10f / DrawLineWidth * scale, 10f / DrawLineWidth * scale };
                            break;
                        case Linetype.HIDDENX2:
                            p.DashPattern = new float[] { 24f / DrawLineWidth * scale, 6f / DrawLineWidth * scale };
                            break;
                        case Linetype.PHANTOMX2:
                            p.DashPattern = new float[] { 40f / DrawLineWidth * scale, 8f / DrawLineWidth * scale, 8f / DrawLineWidth * scale, 8f / DrawLineWidth * scale, 8f / DrawLineWidth * scale, 8f / DrawLineWidth * scale };
                            break;
                        case Linetype.CENTER2:
                            p.DashPattern = new float[] { 20f / DrawLineWidth * scale, 5f / DrawLineWidth * scale, 2f / DrawLineWidth * scale, 5f / DrawLineWidth * scale };
                            break;
                        case Linetype.HIDDEN2:
                            p.DashPattern = new float[] { 12f / DrawLineWidth * scale, 3f / DrawLineWidth * scale };
                            break;
                        case Linetype.PHANTOM2:
                            p.DashPattern = new float[] { 20f / DrawLineWidth * scale, 4f / DrawLineWidth * scale, 4f / DrawLineWidth * scale, 4f / DrawLineWidth * scale, 4f / DrawLineWidth * scale, 4f / DrawLineWidth * scale };
                            break;
                        default:
                            break;

                    }


                }

                return p;
            }
        }
        /// <summary>
        /// Brush to fill.
        /// </summary>
        public Brush DrawBrush { get { return DrawingPenBrush.Brush(ColorDC); } }
        /// <summary>
        /// Line width with pixel.
        /// </summary>
        public int DrawLineWidth { get { int w = linewidth == 0 ? Layer.LineWidth : linewidth; return (w == 0) ? 1 : (w == 1 ? 100 : (w == 2 ? 150 : w)); } }
        /// <summary>
        /// The base returns no corners, so InBound treats the entity as outside any window.
        /// </summary>
        public virtual Vec2[] Bounds()
        {
            return new Vec2[] { };
        }
        public virtual Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            return new Vec2[] { };
        }
        public virtual bool ToGraphics(Graphics g)
        {
            return true;
        }
        /// <summary>
        /// Base transforms do nothing; an entity without overrides stays where it is.
        /// </summary>
        public virtual void Scale(double Xo, double Yo, double Factor)
        {
        }
        public virtual void Move(double dX, double dY)
        {
        }
        public virtual void Move(Vec2 Delta)
        {
        }
        public virtual void Rotate(double CentX, double CentY, double AngInRad)
        {
        }
        /// <summary>
        /// The base returns null; only derived entities produce copies, and AddDimCopyFrom relies
        /// on this to copy a dimension's text.
        /// </summary>
        public virtual Entity CopyTo(double dX, double dY)
        {
            return null;
        }
        public virtual Entity CopyTo(Vec2 Delta)
        {
            return null;
        }
        public virtual void CarbonCopy(Entity target)
        {
        }
        public virtual void CarbonCopy(Entity target, DrawingBase targetdrawing)
        {
        }
        public virtual void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
        }
        public virtual void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
        {
        }
        public virtual void CarbonCopy(DrawingBase targetdrawing)
        {
        }
        public virtual void CarbonCopy(Entity target, double dX, double dY)
        {
        }
        /// <summary>
        /// Copy just it's properties to entities. if not drawing is entity's owner
        /// </summary>
        public void CopyFormat(Entities Entities)
        {
            // With no AEC, the passed collection's Owner must be a Block, or the cast throws.
            DrawingBase ent = AEC != null ? AEC.MyDrawingBase : ((Block)Entities.Owner).MyBlockBase.MyDrawingBase;
            for (int i = 0; i < Entities.Count; i++) CopyFormat(Entities[i], ent);
        }
        /// <summary>
        /// Copy just it's properties to other entity. if not drawing is entity's owner
        /// </summary>
        public void CopyFormat(Entity target)
        {
            // Without its own collection set the entity's drawing is found through the target's
            // collection owner, which must then be a Block.
            DrawingBase ent = AEC != null ? AEC.MyDrawingBase : ((Block)target.AEC.EntityCollectionBase).MyBlockBase.MyDrawingBase;
            CopyFormat(target, ent);
        }
        private void CopyFormat(Entity a, DrawingFormats c)
        {
            // A null drawing fails this test, and nothing is copied.
            if (c is DrawingFormats)
            {
                DrawingFormats MyDrawing = (DrawingFormats)c;
                if (MyDrawing != null)
                {
                    // Layer and linetype are looked up by name in the given drawing, so the target
                    // gets that drawing's objects. An entity with no layer maps to layer "0".
                    a.Layer = MyDrawing.GetLayerByName((Layer == null) ? "0" : Layer.LayerName);
                    a.Linetype = MyDrawing.GetLineTypeByName(Linetype.ToString());
                    a.Color = color;
                    a.LineWidth = linewidth;
                    a.LineTypeScale = LineTypeScale;
                    // The concatenation turns a null AddInf into an empty string.
                    a.AddInf = ("" + AddInf);
                    // The whole flag byte is copied, so the target takes over this entity's
                    // selected state without raising SelectChanged.
                    a.Ozellik = Ozellik;
                    a.Graphic = Graphic;
                }
            }
        }

        public override string ToString()
        {
            return this.GetType().Name + " "+MyType;
        }
        protected static bool SelectCrossing(Vec2[] SelectWin, ref Vec2 StrPnt, ref Vec2 EndPnt)
        {
            // The window edges 0-1, 1-2, 2-3 and 3-0 from Vec2.EntireBoundary are tested in turn,
            // stopping at the first crossing. The ref points are only read.
            SelectWin = Vec2.EntireBoundary(SelectWin);
            bool result;
            result = Crossing(SelectWin[0], SelectWin[1], StrPnt, EndPnt);
            if (result) return true;
            result = Crossing(SelectWin[1], SelectWin[2], StrPnt, EndPnt);
            if (result) return true;
            result = Crossing(SelectWin[2], SelectWin[3], StrPnt, EndPnt);
            if (result) return true;
            result = Crossing(SelectWin[3], SelectWin[0], StrPnt, EndPnt);
            if (result) return true;


            return false;

            // Counts only a proper crossing: each segment's ends must lie strictly on opposite
            // sides of the other. Touching at an end, a collinear overlap, or a segment wholly
            // inside the window all give false.
            static bool Crossing(Vec2 A1, Vec2 A2, Vec2 B1, Vec2 B2)
            {
                double d1 = Side(B1, B2, A1), d2 = Side(B1, B2, A2), d3 = Side(A1, A2, B1), d4 = Side(A1, A2, B2);
                return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
            }
            static double Side(Vec2 P, Vec2 Q, Vec2 R)
            {
                // Cross product of PQ and PR. It is positive when R lies left of P→Q (P(0,0),
                // Q(1,0), R(0,1) gives 1) and zero when the points are collinear.
                return (Q.X - P.X) * (R.Y - P.Y) - (Q.Y - P.Y) * (R.X - P.X);
            }
        }
        /// <summary>
        /// Find this entity within the screen/selection area.
        /// </summary>
        public virtual bool SelectWin(Vec2[] SelectRectangle, bool InsideSelectionWin)
        {
            return false;
        }
        /// <summary>
        /// The base reports ResultNoChange, so an entity without an override never takes part in
        /// selection.
        /// </summary>
        public virtual SelectCommand Select(Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
        {
            return SelectCommand.ResultNoChange;
        }
        /// <summary>
        /// CommandNoAction reports the current state without changing it. CommandUnSelect writes
        /// ResultUnSelected into Command and leaves Selected as is. Any other command sets
        /// Selected, which may raise SelectChanged, and returns ResultSelected.
        /// </summary>
        protected SelectCommand SetResult(ref SelectCommand Command, bool SelectRectangleCoincide)
        {
            if (Command == SelectCommand.CommandNoAction)
                return Command = Selected ? SelectCommand.ResultSelected : SelectCommand.ResultUnSelected;
            else if (Command == SelectCommand.CommandUnSelect)
                return Command = SelectCommand.ResultUnSelected;
            else
            {
                Selected = true;
                return SelectCommand.ResultSelected;
            }

        }

        protected bool InBound(Vec2[] SelectRectangle)
        {
            var SE = Bounds();
            // Bounds must give opposite corners at index 0 and 2; if both lie inside the
            // rectangle, the whole box counts as inside.
            return SE.Length==0?false: Vec2.IsInside(SE[0], SelectRectangle) && Vec2.IsInside(SE[2], SelectRectangle);
        }

        internal bool Draw(Graphics g)
        {
            return ToGraphics(g);
        }

        /// <summary>
        /// The first three values are results. SetResult reads CommandSelect, CommandUnSelect and
        /// CommandNoAction as incoming commands.
        /// </summary>
        public enum SelectCommand : int { ResultUnSelected, ResultSelected, ResultNoChange, CommandSelect, CommandUnSelect, CommandNoAction, CROSSING, WINDOW, EXCEPT, FORCED, NewSelect, Replace };
    }
}
