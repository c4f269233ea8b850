/*
 * Describes each item a document page can hold once laid out. An abstract Position carries a
 * location and page number. Its subclasses add plain or special text, words with style flags
 * (Kelime), link parts, equations, pictures, rule lines and vector shapes. Consumers can branch on
 * the Type property instead of testing classes, and can read TEXT for a text view where one
 * exists. Vector shapes draw themselves through ToGraphics, adding a caller-given offset to their
 * stored coordinates. LinePosition.AddToPageList appends to a shared position list and records
 * list indexes per render id, adding a double line only when no matching one sits among the last
 * ten entries.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace nDocument
{
    public partial class DocView : UserControl
    {
        internal partial class DocObjDraw
        {
            internal List<Position> ScrObjPos;
            internal Point Pages;
            private static float[] AltUstCizCarp = new float[] { 0.1f, 0.9f };
            private static StringFormat format = new StringFormat();

            /// <summary>
            /// Pairs a page number with a float location; ToString renders it as the page, a caret,
            /// then the location.
            /// </summary>
            internal class WritePos
            {
                internal int PageNo;
                internal float Loc;
                internal WritePos(int PageNo, float Loc)
                {
                    this.PageNo = PageNo;
                    this.Loc = Loc;
                }
                /// <summary>
                /// Returns a new WritePos with the same page and a location no greater than 1; the
                /// original is left unchanged. If the location's text has no '.', it is only
                /// divided by 10 until it is at most 1, so 3 gives 0.3. Otherwise it is rebuilt
                /// from its digits: 12.5 becomes 125, the last two digits 25 are cut to their
                /// leading 2, the remaining 1 is shifted one place and 2 is added to give 12, which
                /// is divided down to 1.2 and then once more to 0.12.
                /// </summary>
                internal WritePos TopYapilmisYaz() //Bolum ussu degerine rakam geldiginde onu 1.2.3 seklinde yazdiriyor
                {
                    WritePos ret = new WritePos(this.PageNo, this.Loc);
                    for (int i = 0; i < ret.Loc.ToString().Length; i++)
                    {
                        if (ret.Loc.ToString()[i] == '.' || (ret.Loc != (int)ret.Loc && ret.Loc.ToString()[i] == '.' && i + 1 <= ret.Loc.ToString().Length))
                        {
                            // Moves the first decimal digit into the integer part and rounds half
                            // up, so 1.23 becomes 12.
                            ret.Loc *= 10f; ret.Loc = (int)(ret.Loc + 0.5f);
                            // Keeps the last two digits and, in the loop, cuts them down to their
                            // leading digit while counting how many digits were dropped.
                            int num = (int)(ret.Loc % 100);
                            int NumM100 = 0;
                            while (num > 10)
                            {
                                num = (int)(num / 10);
                                NumM100 += 1;
                            }
                            // Digits from the hundreds up become the head; below 100 the head is
                            // zero, so 1.23 ends as 0.1.
                            if (ret.Loc > 99)
                                ret.Loc = (int)(ret.Loc / 100);
                            else
                                ret.Loc = 0;
                            // Shifts the head left one place per dropped digit so the kept digit
                            // can be added in the units place.
                            while (NumM100 > 0) { ret.Loc *= 10; NumM100--; }
                            ret.Loc += num;
                            while (ret.Loc > 9) ret.Loc /= 10;
                            // The loop above leaves a value of at most 9, and this extra division
                            // puts it below 1, e.g. 1.2 becomes 0.12.
                            ret.Loc /= 10;
                            break;
                        }
                    }
                    while (ret.Loc > 1) ret.Loc /= 10;

                    return ret;
                }
                internal void CopyFrom(WritePos sec)
                {
                    this.Loc = sec.Loc;
                    this.PageNo = sec.PageNo;
                }
                public override string ToString()
                {
                    return PageNo.ToString() + '^' + Loc.ToString();
                }
            }

            /// <summary>
            /// Common base for laid-out items: loc is the drawing position (the start point for
            /// lines) and PageNo the page it belongs to. Type defaults to Text and TEXT to an empty
            /// string, so subclasses that do not override TEXT, such as pictures, lines and
            /// equations, report no text.
            /// </summary>
            internal abstract class Position
            {
                internal enum PosType { Text, Picture, Line, SpecText, Link, VectorObj, FontetTxt, Equation }
                internal PointF loc;
                internal int PageNo;
                internal virtual PosType Type { get { return PosType.Text; } }
                internal virtual string TEXT { get { return ""; } }
            }

            /// <summary>
            /// Plain text at a point; TEXT and ToString both expose the stored string.
            /// </summary>
            internal class TxtPosition : Position
            {
                internal string txt;

                internal TxtPosition(string text, float x, float y, int page)
                {
                    txt = text; loc = new PointF(x, y); this.PageNo = page;
                }
                internal override PosType Type { get { return PosType.Text; } }
                public override string ToString()
                {
                    return txt + " x:" + loc.X + " y:" + loc.Y + " p:" + PageNo;
                }

                internal override string TEXT { get { return txt; } }
            }
            internal partial class SpcTxtPosition : TxtPosition
            {
                /// <summary>
                /// The values are distinct powers of two, so cases can be combined bitwise even
                /// without the Flags attribute.
                /// </summary>
                internal enum SpecialCase { None = 0, Baslik1 = 1, Baslik2 = 2, Baslik3 = 4, Bold = 8 }
                internal SpecialCase spec;
                internal override PosType Type { get { return PosType.SpecText; } }
                public override string ToString()
                {
                    return txt + " x:" + loc.X + " y:" + loc.Y + " p:" + PageNo + " " + spec.ToString();
                }
                internal override string TEXT { get { return txt; } }
            }
            /// <summary>
            /// Keeps the whole Kelime, so the word's style flags, color and measured width travel
            /// with its position; TEXT returns the word's text.
            /// </summary>
            internal class FontedTxtPosition : Position
            {
                internal Kelime kel;
                internal FontedTxtPosition(Kelime kel, float x, float y, int page)
                {
                    this.kel = kel; loc = new PointF(x, y); this.PageNo = page;
                }
                internal override PosType Type { get { return PosType.FontetTxt; } }
                public override string ToString()
                {
                    return kel.yazi + " x:" + loc.X + " y:" + loc.Y + " p:" + PageNo;
                }
                internal override string TEXT { get { return kel.yazi; } }
            }
            /// <summary>
            /// Places one text part of a link. The text is not copied: txt reads
            /// Link.TextParts[PartNo] on every access, so PartNo must stay a valid index into that
            /// array.
            /// </summary>
            internal class LinkPosition : Position
            {
                internal enum LinkOptions { HighlitedOnScreenNormalOnPrint, HighlitedOnScreenUnderlinedOnPrint }
                internal DocObject.LinkInfo Link;
                internal int PartNo;
                /// <summary>
                /// Width is stored in X and height in Y.
                /// </summary>
                internal PointF WdHg;
                internal LinkOptions LinkOpt;
                /// <summary>
                /// ScreenPos is not assigned by the constructor.
                /// </summary>
                internal PointF ScreenPos;
                internal string txt
                {
                    get
                    {
                        return Link.TextParts[PartNo];
                    }
                }
                internal LinkPosition(DocObject.LinkInfo Link, int PartNo, PointF loc, float Wdth, float Hght, int PageNo, LinkOptions opt)
                {
                    this.PageNo = PageNo; this.Link = Link; this.PartNo = PartNo; this.loc = loc;
                    this.WdHg.X = Wdth;
                    this.WdHg.Y = Hght;
                    this.LinkOpt = opt;

                }
                internal override PosType Type { get { return PosType.Link; } }
                public override string ToString()
                {
                    return txt + " x:" + loc.X + " y:" + loc.Y + " p:" + PageNo;
                }
                internal override string TEXT { get { return txt; } }
            }
            internal class EquPosition : Position
            {
                internal DocObject.EquationSystem.Main Equation;
                internal EquPosition(DocObject.EquationSystem.Main Equation, float x, float y, int page)
                {
                    this.Equation = Equation;
                    loc = new PointF(x, y); this.PageNo = page;
                }
                internal override PosType Type { get { return PosType.Equation; } }
            }
            /// <summary>
            /// A picture on a page, holding the bitmap, a recolored copy whose background is made
            /// transparent, and a Stretch factor derived from the target width.
            /// </summary>
            internal class PctPosition : Position
            {
                internal Bitmap pic;
                internal Bitmap TransPic;
                internal float Stretch;
                /// <summary>
                /// The stretch factor is the smaller requested side times 10, divided by the
                /// bitmap's pixel width. When either side of the bitmap exceeds 1500 pixels, both
                /// requested sides are first scaled by 1500 over the larger side. Example: a
                /// 3000×2000 bitmap with 600×600 requested gives mx 0.5, sides of 300, and a result
                /// of 300×10/3000 = 1. A 1000×800 bitmap with 500 requested gives 5.
                /// </summary>
                internal static float ReSizeLimitFromMobileDevices(float wdth, float hght, Bitmap bit) {
                    if (bit.Width > 1500 || bit.Height > 1500) //Mobilden cekilmis yuksek cozunurlukler icin
                    {
                        float mx;
                        if (bit.Width > bit.Height) mx = (float)(1500.0 / bit.Width);
                        else mx = (float)(1500.0 / bit.Height);
                        wdth *= mx;
                        hght *= mx;
                    }
                    return Math.Min(wdth, hght) * 10.0f / bit.Width;
                }
                /// <summary>
                /// Order matters here. The caller's bitmap is first redrawn in place, then cloned,
                /// and only the clone is recolored, so pic and TransPic differ only by
                /// ToTransparent. Both sides passed to the stretch calculation are RectWdth.
                /// </summary>
                internal PctPosition(Bitmap pic, float x, float y, float RectWdth, int page)
                {
                    Stretch = ReSizeLimitFromMobileDevices(RectWdth, RectWdth, pic);
                    this.pic = pic; loc = new PointF(x, y); this.PageNo = page;
                    NegativToPositiv(pic);
                    this.TransPic = (Bitmap)pic.Clone();
                    ToTransparent(this.TransPic);
                    // Draws the bitmap onto itself through an ImageAttributes with nothing set,
                    // stretching a source area one pixel short in each direction to the full size.
                    void NegativToPositiv(Bitmap pic)
                    {
                        System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();

                        using (Graphics graphics = Graphics.FromImage(pic))
                        {
                            graphics.DrawImage(pic, new Rectangle(0, 0, pic.Width, pic.Height), 0, 0, pic.Width - 1, pic.Height - 1, GraphicsUnit.Pixel, imageAttributes);
                        }
                    }
                    // Makes the center pixel's color transparent, then recolors each pixel whose
                    // red channel is within 32 of its RGB average. If the center color's blue
                    // exceeds 64, red and green drop by 128 and blue rises by 128; otherwise the
                    // reverse happens. All channels are clamped to 0..255 and alpha is kept. With
                    // a blue-heavy center, gray (100,100,100) becomes (0,0,228). Any exception
                    // ends the work silently, leaving the copy partly processed.
                    void ToTransparent(Bitmap pic)
                    {
                        try
                        {
                            int xPos, yPos;
                            xPos = pic.Width / 2;
                            yPos = pic.Height / 2;
                            Color clr = pic.GetPixel(xPos, yPos);
                            pic.MakeTransparent(clr);
                            {
                                // The center color is saved before the loop reuses clr, so every
                                // pixel is judged against the same reference.
                                Color GcMerk = clr;
                                for (int yy = 0; yy < pic.Height; yy++)
                                    for (int xx = 0; xx < pic.Width; xx++)
                                    {
                                        clr = pic.GetPixel(xx, yy);
                                        byte AvgOfColors = (byte)((clr.R + clr.G + clr.B) / 3);
                                        int colLim = 32; int MInus = 128;
                                        if (Math.Abs(clr.R - AvgOfColors) < colLim) {
                                            if (GcMerk.B > 64) pic.SetPixel(xx, yy, Color.FromArgb(clr.A, Math.Max(0, clr.R - MInus), Math.Max(0, clr.G - MInus), Math.Min(255, clr.B + MInus)));
                                            else pic.SetPixel(xx, yy, Color.FromArgb(clr.A, Math.Min(255, clr.R + MInus), Math.Min(255, clr.G + MInus), Math.Max(0, clr.B - MInus)));
                                        }
                                    }
                            }
                        }
                        catch { ;}

                    }
                }
                internal override PosType Type { get { return PosType.Picture; } }
                public override string ToString()
                {
                    return pic.ToString() + " x:" + loc.X + " y:" + loc.Y + " p:" + PageNo;
                }
            }
            /// <summary>
            /// Straight rule from loc to loc2 with optional style flags; the constructor without a
            /// settings argument sets the style to None.
            /// </summary>
            internal class LinePosition : Position
            {
                internal static float DoubleSize = 2.0f;
                /// <summary>
                /// Power-of-two values that can be tested with bitwise AND, as AddToPageList does
                /// for Double.
                /// </summary>
                internal enum LineSettings { None = 0, LightGray = 1, Double = 2, Dash = 4 }
                internal PointF loc2;
                internal LineSettings set;
                internal LinePosition(float x, float y, float x2, float y2, int page)
                {
                    loc = new PointF(x, y); loc2 = new PointF(x2, y2); this.PageNo = page; set = LineSettings.None;
                }
                internal LinePosition(float x, float y, float x2, float y2, int page,LineSettings set)
                {
                    loc = new PointF(x, y); loc2 = new PointF(x2, y2); this.PageNo = page;
                    this.set = set;
                }
                internal override PosType Type { get { return PosType.Line; } }
                public override string ToString()
                {
                    return " x1:" + loc.X + " y1:" + loc.Y + " x2:" + loc2.X + " y2:" + loc2.Y + " p:" + PageNo;
                }
                /// <summary>
                /// Makes sure RenderId has an index list, may add a double line, then records
                /// TotalList.Count under RenderId. The double line has loc at -2,-2 and carries
                /// AltUstCiz[0] and AltUstCiz[1] in loc2. The count is taken after any insertion,
                /// so the recorded index is the slot the caller's next Add fills, not the inserted
                /// line. A null AltUstCiz skips the line.
                /// </summary>
                internal static void AddToPageList(Dictionary<int, List<int>> AllDictionary, int RenderId, List<Position> TotalList, float[] PgLenTab, List<float> AltUstCiz, int page, int PictDted1, WritePos Pos)
                {
                    if (!AllDictionary.ContainsKey(RenderId)) AllDictionary.Add(RenderId, new List<int>());
                    if (AltUstCiz != null && dcDetectAltUstCiz(PgLenTab, AltUstCiz, page, TotalList.Count))//Alt Ust kisim daha once cizilmemisse 
                    {
                        TotalList.Add(new LinePosition(-2, -2, AltUstCiz[0], AltUstCiz[1], page, LinePosition.LineSettings.Double));
                    }
                    AllDictionary[RenderId].Add(TotalList.Count);

                    // Looks back over at most the last ten entries, skipping indices below zero,
                    // for a double line on the same page that matches AltUstCiz in either form.
                    // Finding one returns false, so no duplicate is added. A match further back
                    // than ten entries is not seen. PgLenTab must have an entry for Page.
                    bool dcDetectAltUstCiz(float[] PgLenTab, List<float> AltUstCiz, int Page, int Ids)//Ayni cizgi son eklenenler arasinda varsa false doner
                    {
                        // Comparisons include a page offset of PgLenTab[Page] * Page for stored X
                        // values that carry that shift; the -2 marker form is matched as well.
                        for (int u = Ids - 10; u < Ids; u++)
                            if (u >= 0 && TotalList[u].Type == Position.PosType.Line && TotalList[u].PageNo == Page && //Ve bu sayfa onceden cizildi
                                ((TotalList[u] as LinePosition).set & LinePosition.LineSettings.Double) != 0 &&
                                (((TotalList[u] as LinePosition).loc.X == AltUstCiz[0] + PgLenTab[Page] * Page && (TotalList[u] as LinePosition).loc2.X == AltUstCiz[1] + PgLenTab[Page] * Page) ||
                                ((TotalList[u] as LinePosition).loc.X == -2 && (TotalList[u] as LinePosition).loc2.X == AltUstCiz[0] && (TotalList[u] as LinePosition).loc2.Y == AltUstCiz[1])))
                            {
                                return false;
                            }
                        return true;
                    }
                }
            }
            /// <summary>
            /// Base for drawable shapes: ToGraphics adds the caller's x and y to the stored
            /// coordinates, and the base version draws nothing.
            /// </summary>
            internal class VectorPosition : Position
            {
                internal Pen Pen;
                internal override PosType Type { get { return PosType.VectorObj; } }
                internal virtual void ToGraphics(Graphics g, float x, float y)
                {
                }
            }
            /// <summary>
            /// Single segment from loc to loc2, drawn with the stored pen.
            /// </summary>
            internal class VectorLine : VectorPosition
            {
                internal PointF loc2;
                internal VectorLine(float x, float y, float x2, float y2, System.Drawing.Pen pen1, int page)
                {
                    loc = new PointF(x, y); loc2 = new PointF(x2, y2); this.PageNo = page; Pen = pen1;
                }
                internal VectorLine(PointF pnt, PointF pnt2, System.Drawing.Pen Pen, int page)
                { loc = pnt; loc2 = pnt2; this.PageNo = page; this.Pen=Pen; }
                public override string ToString()
                {
                    return " x1:" + loc.X + " y1:" + loc.Y + " x2:" + loc2.X + " y2:" + loc2.Y + " p:" + PageNo;
                }
                internal override void ToGraphics(Graphics g, float x, float y)
                {
                    g.DrawLine(Pen, x + loc.X, y + loc.Y, x + loc2.X, y + loc2.Y);
                }
            }
            /// <summary>
            /// Polyline or filled polygon. The closed byte does double duty: when nonzero it is the
            /// point count and the shape is filled; when zero the array has one slot and the points
            /// are drawn as an open line. The constructor only sizes locAll, whose points stay at
            /// (0,0) until the creator fills them.
            /// </summary>
            internal class VectorPoliLine : VectorPosition
            {
                internal PointF[] locAll;
                private byte closed;
                internal Brush FillBrush;
                internal VectorPoliLine(Pen pen, byte closed, int page) {
                    locAll = new PointF[closed != 0 ? closed : 1];
                    Pen = pen; PageNo = page; this.closed = closed;
                }
                public override string ToString()
                {
                    return " x1:" + locAll[0].X + " y1:" + locAll[0].Y + " x2:" + locAll[1].X + " y2:" + locAll[1].Y + " p:" + PageNo;
                }
                /// <summary>
                /// Works on a shifted copy, so locAll keeps its page-relative coordinates. A closed
                /// shape is filled with FillBrush, or with the pen's brush when FillBrush is null,
                /// and gets no outline.
                /// </summary>
                internal override void ToGraphics(Graphics g, float x, float y)
                {
                    PointF[] alt=new PointF[locAll.Length];
                    for (int i = 0; i < locAll.Length; i++) {
                        alt[i].X = x + locAll[i].X;
                        alt[i].Y = y + locAll[i].Y;
                    }
                    if (closed != 0)
                    {
                        if(FillBrush!=null)g.FillPolygon(FillBrush, alt); else
                        g.FillPolygon(Pen.Brush, alt);
                    }
                    else g.DrawLines(Pen, alt);
                }
            }
            /// <summary>
            /// Circle stored by the top-left corner of its bounding square. The center constructor
            /// converts: center (10,10) with rad 3 gives loc (7,7) and a 6×6 box. The other
            /// constructor takes x,y as that corner directly.
            /// </summary>
            internal class VectorCircle : VectorPosition
            {
                internal float rad;
                internal System.Drawing.Brush FillBrush;
                internal VectorCircle(PointF center,float rad, System.Drawing.Pen pen1, int page)
                {
                    loc = new PointF(center.X - rad, center.Y - rad); this.rad = rad; this.PageNo = page; Pen = pen1;
                }
                internal VectorCircle(float x, float y, float rad, System.Drawing.Pen pen1, int page)
                {
                    loc = new PointF(x,y); this.rad=rad; this.PageNo = page; Pen = pen1;
                }
                internal override PosType Type { get { return PosType.VectorObj; } }
                public override string ToString()
                {
                    return " x:" + loc.X + " y:" + loc.Y + " r:" + rad +   " p:" + PageNo;
                }
                /// <summary>
                /// Radii at or below this value are drawn as a dot sized from the pen: a pen width
                /// of 2 gives a 4-wide ellipse starting 1 unit up and left of loc.
                /// </summary>
                static float RMin = 0.00000001f;
                internal override void ToGraphics(Graphics g, float x, float y)
                {
                    if (rad > RMin)
                    {
                        // Without FillBrush the circle is outlined; with one it is filled and not
                        // outlined.
                        if (FillBrush == null)
                            g.DrawEllipse(Pen, x + loc.X, y + loc.Y, rad + rad, rad + rad);
                        else
                            g.FillEllipse(FillBrush, x + loc.X, y + loc.Y, rad + rad, rad + rad);
                    }
                    else g.DrawEllipse(Pen, x + loc.X - Pen.Width/2.0f, y + loc.Y- Pen.Width / 2.0f, Pen.Width*2.0f, Pen.Width * 2.0f);
                }
            }
            /// <summary>
            /// Text drawn with its own font and brush, optionally rotated about its anchor point
            /// (x+loc.X, y+loc.Y).
            /// </summary>
            internal class VectorText : VectorPosition
            {
                string str;
                System.Drawing.Font F;
                float RotInRad;
                System.Drawing.Brush B;
                internal VectorText(PointF loc, string str,Font F,Brush B, float RotInRad, int page) 
                {
                    this.loc = loc;
                    this.PageNo=page;
                    this.F=F;
                    this.str=str;
                    this.RotInRad=RotInRad;
                    this.B=B;
                }
                internal override PosType Type { get { return PosType.VectorObj; } }
                public override string ToString()
                {
                    return  "YAZ P:" + PageNo + " Loc:" + loc.ToString() + " Str:" + str;
                }
                internal override void ToGraphics(Graphics g, float x, float y)
                {
                    // With no rotation the string is drawn straight at the anchor. Otherwise a
                    // matrix is prepended to the graphics transform: it moves the anchor to the
                    // origin, rotates by the negated angle in degrees and moves back. The string
                    // is drawn, then the inverse is prepended to restore the earlier transform.
                    // Because of the negation, a positive RotInRad turns text counterclockwise on
                    // screen; π/2 gives Rotate(-90).
                    void DrowOnSurface(Graphics graph, PointF AltLeft, float RotInRad, string str, Font F)
                    {
                        if (RotInRad == 0.0f)
                        {
                            graph.DrawString(str, F, B, x + loc.X + AltLeft.X, y + loc.Y + AltLeft.Y);
                            return;
                        }
                        System.Drawing.Drawing2D.Matrix mtrx1 = new System.Drawing.Drawing2D.Matrix();
                        System.Drawing.Drawing2D.Matrix mtrx2 = new System.Drawing.Drawing2D.Matrix();
                        mtrx2.Translate(-(x + loc.X), -(y + loc.Y));
                        mtrx1.Rotate(-(float)(RotInRad*180.0 / Math.PI));
                        System.Drawing.Drawing2D.Matrix mtrx3 = new System.Drawing.Drawing2D.Matrix();
                        mtrx3.Translate((loc.X + x), loc.Y + y);
                        mtrx2.Multiply(mtrx1, System.Drawing.Drawing2D.MatrixOrder.Append); mtrx2.Multiply(mtrx3, System.Drawing.Drawing2D.MatrixOrder.Append);
                        graph.MultiplyTransform(mtrx2);
                        // AltLeft is an extra offset rotated with the text; the only call passes
                        // (0,0), so the string starts at the anchor.
                        graph.DrawString(str, F, B, AltLeft.X*(float)Math.Cos(RotInRad) + AltLeft.Y * (float)Math.Sin(RotInRad) + x + loc.X, -AltLeft.X * (float)Math.Sin(RotInRad) + AltLeft.Y * (float)Math.Cos(RotInRad) + y + loc.Y);
                        mtrx2.Invert();
                        graph.MultiplyTransform(mtrx2);
                        mtrx1.Dispose(); mtrx2.Dispose(); mtrx3.Dispose();
                    }
                    // aciya gore 
                    DrowOnSurface(g, new PointF(), RotInRad, str, F);
                }
                internal override string TEXT { get { return str; } }
            }
            /// <summary>
            /// A measured word: its text, its style flags, a color byte decoded by RenkCoz, and its
            /// width at the zoom in effect when it was built.
            /// </summary>
            internal class Kelime
            {
                /// <summary>
                /// Bit flags; EquBold and EquItalik combine Equ with Bold or Italik, and FontSec
                /// checks them before Equ alone.
                /// </summary>
                [Flags]
                internal enum KelimeOzellikleri : int { Yok = 0, Bold = 1, Italik = 2, Underline = 4, StartsWithSpace = 8, Overline = 0x10, Space = 0x20, Super = 0x40, Sub = 0x80, SubAra = 0x100, Equ = 0x200,
                    Head1 = 1024, Head2 = 2048, Head3 = 4096, EquBold = Equ | Bold, EquItalik = Equ | Italik }
                internal string yazi;
                KelimeOzellikleri ozel;
                internal KelimeOzellikleri ozellik {get; }
                internal byte Color;
                internal bool Standart { get { return true; } }
                internal float WriteLeftDist;
                internal float WriteSuperSubScript;
                internal float Genislik;
                internal static byte SiyahRenk = Genel.Tools2D.DefaultOppositeYer;
                /// <summary>
                /// The width depends on the fonts and zoom in SOz at construction, so it is not
                /// updated when the zoom changes later.
                /// </summary>
                internal Kelime(KelimeOzellikleri sz, byte clr, string yazi, SayfaOzellikleri SOz)
                {
                    Color = clr;
                    this.yazi = yazi;
                    {
                        // The mask takes in EquBold and EquItalik, so Bold, Italik and Equ are
                        // kept as well. Every named flag therefore goes to ozellik, and ozel only
                        // receives bits that have no name.
                        ozellik = sz & (KelimeOzellikleri.Space | KelimeOzellikleri.Head3 | KelimeOzellikleri.Head2 | KelimeOzellikleri.Head1 | KelimeOzellikleri.EquItalik | KelimeOzellikleri.EquBold | KelimeOzellikleri.SubAra | KelimeOzellikleri.Sub | KelimeOzellikleri.Super | KelimeOzellikleri.Overline | KelimeOzellikleri.Underline | KelimeOzellikleri.StartsWithSpace);
                        ozel = sz & ~ozellik;
                    }
                    {
                        // Measured with the font FontSec picks for these flags, truncated to an
                        // integer, then scaled by Zoom over viewer_Zoom_MaxVal.
                        System.Drawing.Font FntTest = FontSec(SOz);
                        Genislik = (int)FntTest.Size2D(yazi, SOz.paper.X);
                    }
                    Genislik *= SOz.Zoom / SOz.Viewer.Settings.viewer_Zoom_MaxVal; //Zaten burasi zoom oranini hata buldurup gidermek icin kullanilmis
                }
                internal Color Renk { get { return RenkCoz(Color); } }
                /// <summary>
                /// Decodes a packed color byte: each channel takes the bits under its Tools2D mask,
                /// scaled so that all mask bits set give 255 and none give 0. Integer division
                /// truncates the values in between.
                /// </summary>
                internal static Color RenkCoz(byte Color)
                {
                    return System.Drawing.Color.FromArgb(((Color & Genel.Tools2D.AlphaBittenBit) * 255 / (int)Genel.Tools2D.AlphaBittenBit),
                            ((Color & Genel.Tools2D.RedBittenBit) * 255 / (int)Genel.Tools2D.RedBittenBit),
                            ((Color & Genel.Tools2D.GreenBittenBit) * 255 / (int)Genel.Tools2D.GreenBittenBit),
                            ((Color & Genel.Tools2D.BlueBittenBit) * 255 / (int)Genel.Tools2D.BlueBittenBit));
                }
                /// <summary>
                /// Picks the font by flag priority: EquItalik, EquBold, Equ, Head1, Head2, Head3,
                /// Bold, any of Sub, SubAra or Super, Italik, then the general font. So
                /// Equ|Bold|Italik gets FontEquIta, Head1|Bold gets FontBas1 and Bold|Italik gets
                /// FontBold.
                /// </summary>
                internal System.Drawing.Font FontSec(SayfaOzellikleri SOz)
                {
                    return (ozellik & KelimeOzellikleri.EquItalik) == KelimeOzellikleri.EquItalik ? SOz.FontEquIta : (ozellik & KelimeOzellikleri.EquBold) == KelimeOzellikleri.EquBold ? SOz.FontEquBld : (ozellik & KelimeOzellikleri.Equ) == KelimeOzellikleri.Equ ? SOz.FontEqu : ((ozellik & KelimeOzellikleri.Head1) > 0 ? SOz.FontBas1 : (ozellik & DocView.DocObjDraw.Kelime.KelimeOzellikleri.Head2) > 0 ? SOz.FontBas2 : (ozellik & DocView.DocObjDraw.Kelime.KelimeOzellikleri.Head3) > 0 ? SOz.FontBas3 : (ozellik & KelimeOzellikleri.Bold) > 0 ? SOz.FontBold
                                    : ((ozellik & (KelimeOzellikleri.Sub | KelimeOzellikleri.SubAra | KelimeOzellikleri.Super)) > 0 ? SOz.FontSuperScriptAra : (ozellik & KelimeOzellikleri.Italik) > 0 ? SOz.FontItalic : SOz.FontGen));
                }
                /// <summary>
                /// Belirli bir sectiyse gri renkte yazar
                /// </summary>
                internal void SeciliAyarla(bool secili)
                {
                    // Deselecting restores SiyahRenk, not whatever color the word had before it
                    // was selected.
                    this.Color = secili ? (byte)128 : DocView.DocObjDraw.Kelime.SiyahRenk;
                }
                /// <summary>
                /// The style flags are always shown; the leftover bits and the decoded color appear
                /// only when ozel is nonzero.
                /// </summary>
                public override string ToString()
                {
                    return yazi + " [ " + ozellik.ToString() + (ozel == 0 ? "" : ozel.ToString() + " " + Renk.ToString()) + "]";
                }
            }
            /// <summary>
            /// Returns the ASCII letters and digits of Prc up to its first '.', skipping all other
            /// characters. "a-1.b2" gives "a1", and an empty string gives an empty result.
            /// </summary>
            internal static string AlfaNumerikKisim(string Prc)
            {
                string ret = "";
                for (int no = 0; no < Prc.Length; no++)
                {
                    char ch = Prc[no];
                    if(ch=='.') break;
                    if (AlfaNumerikMi(ch))ret+=ch;
                    
                }
                return ret;
                bool AlfaNumerikMi(char ch) => ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'));

            }
        }
    }
}
