using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Genel;

namespace nDocument
{
    /// <summary>
    /// A section of a document that drawings are made for.
    /// </summary>
    public interface ISectionInfo
    {
        DocBase Doc { get; }
        int No { get; }
    }

    public partial class DocBase
    {
        class SectionInfo : ISectionInfo
        {
            public DocBase Doc { get; }
            public int No { get; }
            internal SectionInfo(DocBase Doc, int No) { this.Doc = Doc; this.No = No; }
        }

        /// <summary>
        /// The section of the document with the number.
        /// </summary>
        public ISectionInfo this[int No] => new SectionInfo(this, No);
    }

    /// <summary>
    /// One point of a chart's curve: made for a group, it joins the group's points.
    /// </summary>
    public class ObjectDY
    {
        public DocObject.Flags Flag;
        public Vec2 Point;

        public ObjectDY(DocObject.Flags Flag, DocBase Doc, DocObject.DrawGroup Group, Vec2 Point)
        {
            this.Flag = Flag;
            this.Point = Point;
            Group.Points.Add(this);
        }
    }

    public partial class DocObject
    {
        /// <summary>
        /// A curve of a chart: its points (ObjectDY) and the marked lines (DrawBase made with two
        /// points) made for it, drawn on the chart it was made for.
        /// </summary>
        public class DrawGroup
        {
            public Flags Flag;
            public DrawBase Chart;
            public List<ObjectDY> Points = new List<ObjectDY>();
            public List<DrawBase> Marks = new List<DrawBase>();

            public DrawGroup(Flags Flag, DocBase Doc, DrawBase Chart)
            {
                this.Flag = Flag;
                this.Chart = Chart;
                Chart.Groups.Add(this);
            }
        }

        /// <summary>
        /// A text of a chart's axes, placed by the TextAlignment among its Additions (TopCenter:
        /// the title above; MiddleRightDown: at the right end of the horizontal axis;
        /// MiddleLeftUp: at the top of the vertical axis) and written with the Font among them.
        /// </summary>
        public class VerticalAxis
        {
            public string Text;
            public List<object> Additions = new List<object>();
        }

        /// <summary>
        /// Settings of a picture drawn from a chart: the first parameter is its size in pixels.
        /// </summary>
        public class LPara
        {
            public Parameter[] Parameters;

            public LPara(Parameter[] Parameters)
            {
                this.Parameters = Parameters;
            }

            public class Parameter
            {
                public int Width, Height;

                public Parameter(int Width, int Height)
                {
                    this.Width = Width;
                    this.Height = Height;
                }
            }
        }

        public partial class DrawBase
        {
            /// <summary>
            /// Document section a chart is made for.
            /// </summary>
            public ISectionInfo Section;
            /// <summary>
            /// What a chart or a marked line is drawn with: axis texts (VerticalAxis), a Color, a
            /// Font, line kind (nDrawing.Lines), a label (nDrawing.Text) and its place
            /// (nDrawing.Alignment).
            /// </summary>
            public List<object> Additions = new List<object>();
            /// <summary>
            /// Index of the last point of a curve that is drawn; -1 draws them all.
            /// </summary>
            public int el1 = -1;
            public List<DrawGroup> Groups = new List<DrawGroup>();
            /// <summary>
            /// The two ends of a marked line.
            /// </summary>
            public Vec2 P1, P2;

            /// <summary>
            /// An empty chart for the section.
            /// </summary>
            public DrawBase(ISectionInfo Section) : this()
            {
                this.Section = Section;
            }

            /// <summary>
            /// A line from P1 to P2 marked on the group's chart.
            /// </summary>
            public DrawBase(Flags Flag, DocBase Doc, DrawGroup Group, Vec2 P1, Vec2 P2) : this()
            {
                this.P1 = P1;
                this.P2 = P2;
                Group.Marks.Add(this);
            }

            /// <summary>
            /// The group's points up to el1; a point with an infinite or undefined coordinate has
            /// no place on the chart and is left out.
            /// </summary>
            IEnumerable<Vec2> Egri(DrawGroup g)
            {
                var p = g.Points.Select(k => k.Point);
                return (el1 < 0 ? p : p.Take(el1 + 1)).Where(k => !double.IsInfinity(k.X) && !double.IsNaN(k.X) && !double.IsInfinity(k.Y) && !double.IsNaN(k.Y));
            }

            T Ek<T>(List<object> Additions, T Yoksa) => Additions.OfType<T>().DefaultIfEmpty(Yoksa).First();

            /// <summary>
            /// The chart drawn on a white picture of the size in Para: the curves in black, the
            /// marked lines in their colour (dash-dot for centre lines) with their labels, the
            /// axes at the left and the bottom with their texts. The points fill the picture less
            /// a margin of a tenth of its smaller side.
            /// </summary>
            public Bitmap DrawImage(LPara Para)
            {
                int w = Para.Parameters[0].Width, h = Para.Parameters[0].Height;
                Bitmap bmp = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    var tum = Groups.SelectMany(k => Egri(k).Concat(k.Marks.SelectMany(m => new[] { m.P1, m.P2 }))).ToList();
                    float pay = Math.Min(w, h) / 10f;
                    double x0 = 0, y0 = 0, x1 = 1, y1 = 1;
                    if (tum.Count > 0)
                    {
                        x0 = Math.Min(0, tum.Min(k => k.X)); x1 = tum.Max(k => k.X);
                        y0 = Math.Min(0, tum.Min(k => k.Y)); y1 = tum.Max(k => k.Y);
                        if (x1 <= x0) x1 = x0 + 1;
                        if (y1 <= y0) y1 = y0 + 1;
                    }
                    PointF Yer(Vec2 p) => new PointF((float)(pay + (p.X - x0) / (x1 - x0) * (w - 2 * pay)), (float)(h - pay - (p.Y - y0) / (y1 - y0) * (h - 2 * pay)));
                    PointF o = Yer(new Vec2(x0, y0)), xu = Yer(new Vec2(x1, y0)), yu = Yer(new Vec2(x0, y1));
                    g.DrawLine(Pens.Black, o, xu);
                    g.DrawLine(Pens.Black, o, yu);
                    foreach (var grp in Groups)
                    {
                        var p = Egri(grp).Select(Yer).ToArray();
                        if (p.Length > 1) g.DrawLines(Pens.Black, p);
                        foreach (var m in grp.Marks)
                        {
                            using (Pen pen = new Pen(Ek(m.Additions, Color.Black)))
                            {
                                if (m.Additions.OfType<nDrawing.Lines>().Any(k => k.Alignment == nDrawing.LineAlignment.Center)) pen.DashStyle = DashStyle.DashDot;
                                g.DrawLine(pen, Yer(m.P1), Yer(m.P2));
                            }
                            var yazi = m.Additions.OfType<nDrawing.Text>().FirstOrDefault();
                            if (yazi == null) continue;
                            var hiza = Ek(m.Additions, new nDrawing.Alignment(nDrawing.TextAlignment.MiddleRightUp, 0, 0));
                            Yaz(g, yazi.text, Ek(m.Additions, nDrawing.Fonts.AciklamaFnt), Yer(m.P1), hiza.Text, hiza.DX, hiza.DY);
                        }
                    }
                    foreach (var ax in Additions.OfType<VerticalAxis>())
                    {
                        var hiza = Ek(ax.Additions, nDrawing.TextAlignment.TopCenter);
                        PointF yer = hiza == nDrawing.TextAlignment.TopCenter ? new PointF(w / 2f, 0) : hiza == nDrawing.TextAlignment.MiddleRightDown ? xu : yu;
                        Yaz(g, ax.Text, Ek(ax.Additions, nDrawing.Fonts.AciklamaFnt), yer, hiza, 0, 0);
                    }
                }
                return bmp;
            }

            /// <summary>
            /// Writes the text beside the point: TopCenter centred below it, MiddleRightDown to its
            /// left under it, MiddleLeftUp to its right above it, MiddleRightUp to its right above
            /// it; moved further by (DX, DY) pixels.
            /// </summary>
            static void Yaz(Graphics g, string Metin, Font F, PointF P, nDrawing.TextAlignment Hiza, int DX, int DY)
            {
                SizeF s = g.MeasureString(Metin ?? "", F);
                float x = P.X, y = P.Y;
                switch (Hiza)
                {
                    case nDrawing.TextAlignment.TopCenter: x -= s.Width / 2; break;
                    case nDrawing.TextAlignment.MiddleRightDown: x -= s.Width; break;
                    default: y -= s.Height; break;
                }
                g.DrawString(Metin ?? "", F, Brushes.Black, x + DX, y + DY);
            }

            /// <summary>
            /// The chart as a drawing: its curves and marked lines as lines, the labels as texts.
            /// </summary>
            public static implicit operator nDrawing.DrawingBase(DrawBase Chart)
            {
                var d = new nDrawing.DrawingBase();
                foreach (var grp in Chart.Groups)
                {
                    var p = Chart.Egri(grp).ToList();
                    for (int i = 1; i < p.Count; i++) d.Lines.Add(p[i - 1], p[i]);
                    foreach (var m in grp.Marks)
                    {
                        d.Lines.Add(m.P1, m.P2);
                        var yazi = m.Additions.OfType<nDrawing.Text>().FirstOrDefault();
                        if (yazi != null) d.Texts.Add(m.P1, yazi.text);
                    }
                }
                return d;
            }
        }
    }
}
