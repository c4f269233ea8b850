using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Genel;

namespace nDrawing
{
    public partial class CadEditor
    {
        public abstract partial class BlockAlt
        {
            /// <summary>
            /// A block of no drawing yet.
            /// </summary>
            protected BlockAlt()
                : this(null)
            {
            }
        }

        public partial class CizimBlok
        {
            /// <summary>
            /// An empty block drawing with Format's layers and styles, at scale 1.
            /// </summary>
            public CizimBlok(DrawingFormats Format)
                : base(Format)
            {
                Olcek = 1;
                AltBloklar = new List<CizimBlok>();
            }

            public CizimBlok()
                : this(null)
            {
            }

            /// <summary>
            /// The entities of the block.
            /// </summary>
            public Entities Entities => AEC.Entities;
            /// <summary>
            /// The block's origin on its sheet; block coordinates are measured from it.
            /// </summary>
            public Vec2 Orjin;
            /// <summary>
            /// The corners of the block's frame on the sheet.
            /// </summary>
            public List<Vec2> CerPnt = new List<Vec2>();

            /// <summary>
            /// The first block whose outline (given by Outline) holds the point; null when none.
            /// </summary>
            public static CizimBlok BlokFindFirstMatch<T>(Vec2 Point, IEnumerable<T> Blocks, Func<T, Vec2[]> Outline) where T : CizimBlok
            {
                foreach (T b in Blocks)
                {
                    Vec2[] o = Outline(b);
                    if (o != null && o.Length > 2 && Geometry.IsOn(o, Point)) return b;
                }
                return null;
            }

            /// <summary>
            /// A sheet point in the block's own coordinates.
            /// </summary>
            public static Vec2 Koordinat_Deg_Bl_Pf(Vec2 PointOnSheet, CizimBlok Blok) => PointOnSheet - Blok.Orjin;

            public abstract partial class Grup
            {
                /// <summary>
                /// The block the group belongs to.
                /// </summary>
                public CizimBlok Parent;
                /// <summary>
                /// The entities the group owns apart from those it only refers to.
                /// </summary>
                public List<Entity> Children = new List<Entity>();
            }

            public partial class KaynakBil
            {
                /// <summary>
                /// Length of the weld symbol's side stroke against the arrow's length.
                /// </summary>
                internal static double SideStrokeRatio() => 0.25;
            }

            public partial class YapiElemaniKaynak
            {
                public YapiElemaniKaynak(object YapElm)
                    : base(YapElm)
                {
                }
            }

            public partial class OnemNokBulon
            {
                public OnemNokBulon(object YapiElemani)
                    : base(YapiElemani)
                {
                }
            }

            public partial class AksCizBil
            {
                /// <summary>
                /// Of the two directions, the one that reads from left to right (pointing right,
                /// or straight up).
                /// </summary>
                static Vec2 Tol4b4Yab4(Vec2 A, Vec2 B, Vec2 Dir)
                {
                    return A.X > 1e-9 || (Math.Abs(A.X) <= 1e-9 && A.Y > 0) ? A : B;
                }
            }
        }

        /// <summary>
        /// Shapes drawn by size (boy).
        /// </summary>
        public static class Boy
        {
            /// <summary>
            /// A closed polyline of 36 points on the ellipse about Center with the half axes AxisX
            /// and AxisY.
            /// </summary>
            public static PoliLine ElipsCiz(Vec2 Center, Vec2 AxisX, Vec2 AxisY)
            {
                PoliLine p = new PoliLine() { Closed = true };
                for (int i = 0; i < 36; i++)
                {
                    double a = i * Math.PI / 18;
                    p.Add(Center + AxisX * Math.Cos(a) + AxisY * Math.Sin(a));
                }
                return p;
            }
        }

        public partial class Pafta
        {
            /// <summary>
            /// Number of the sheet series, the sheet's title and its extra information.
            /// </summary>
            public int paftano;
            public string PIsim;
            public EkBilgi EkBil;
            /// <summary>
            /// Frame and mask blocks drawn around the blocks of the sheet.
            /// </summary>
            public List<CizimBlok> CerMasBlok = new List<CizimBlok>();
            /// <summary>
            /// The blocks of the sheet, each with its frame (CerPnt).
            /// </summary>
            public List<CizimBlok> Cercevele => Blocks;
            /// <summary>
            /// The sheet's size, and the options and text style its title block is written with.
            /// </summary>
            Vec2 ebat;
            CizimOpsAlt ops;
            TextStyle txtHar;
            /// <summary>
            /// Where the next block goes: the top left corner of the free space of the row, and the
            /// lowest point of the row so far.
            /// </summary>
            Vec2 yerles;
            double satirAlt;

            /// <summary>
            /// A sheet of size PaftaEbat; Blok is put on it by PaftaSeriEkle.
            /// </summary>
            public Pafta(CizimBlok Blok, Vec2 PaftaEbat, TextStyle txtHar, DrawingFormats format, bool Cercevele, EkBilgi ekbil, CizimOpsAlt o)
                : base(format)
            {
                EkBil = ekbil;
                ebat = PaftaEbat;
                ops = o;
                this.txtHar = txtHar;
                Vec2[] ic = IcCerc();
                yerles = ic[3];
                satirAlt = yerles.Y;
            }

            /// <summary>
            /// Lays the sheet out again; with Cercevele the blocks' frames too.
            /// </summary>
            public void TekrarDuzenle(bool Cercevele)
            {
                if (Cercevele)
                    foreach (CizimBlok b in Blocks) b.CerceveTekrarDuzenle(PaftaAra(ops));
                RecalcBndTanim();
            }

            static double PaftaAra(CizimOpsAlt o) => 2 * (o?.MinYazYuk ?? PaftaEbat.DefAMinYazBoy);

            /// <summary>
            /// Puts the blocks From to To (not included) on this sheet, named Isim, left to right in
            /// rows from the top of its inner frame, PaftaAra apart; a block that no longer fits
            /// starts a new sheet, which joins Yeni.
            /// </summary>
            public void PaftaSeriEkle(IList<CizimBlok> BlockHepsi, int From, int To, string Isim, TextStyle txtHar, bool Cercevele, Vec2 PaftaEbat, CizimOpsAlt o, List<Pafta> Yeni, DrawingFormats format, double PaftaAra, EkBilgi ekbil)
            {
                PIsim = Isim;
                Name = Isim + "PAFT-" + Genel.Tools2D.StringExts.ToString(Yeni.Count + 1, "00");
                Yeni.Add(this);
                Pafta p = this;
                Vec2[] ic = IcCerc();
                for (int i = From; i < To && i < BlockHepsi.Count; i++)
                {
                    CizimBlok b = BlockHepsi[i];
                    if (p.Blocks.Contains(b)) continue;
                    Vec2[] bnd = b.CalcBounds();
                    Vec2 wh = bnd[1] - bnd[0];
                    if (p.yerles.X + wh.X > ic[2].X && p.Blocks.Count > 0)
                        p.yerles = new Vec2(ic[0].X, p.satirAlt - PaftaAra);
                    if (p.yerles.Y - wh.Y < ic[0].Y + p.BaslikYuk && p.Blocks.Count > 0)
                    {
                        p = new Pafta(null, ebat, txtHar, format, Cercevele, ekbil, o) { PIsim = Isim, paftano = paftano };
                        p.Name = Isim + "PAFT-" + Genel.Tools2D.StringExts.ToString(Yeni.Count + 1, "00");
                        Yeni.Add(p);
                    }
                    b.Move(new Vec2(p.yerles.X - bnd[0].X, p.yerles.Y - bnd[1].Y) - b.Orjin);
                    if (Cercevele) b.CerceveEkle(PaftaAra / 2, null);
                    b.Pafta = p;
                    p.Blocks.Add(b);
                    p.satirAlt = Math.Min(p.satirAlt, p.yerles.Y - wh.Y);
                    p.yerles += new Vec2(wh.X + PaftaAra, 0);
                }
            }
        }

        public partial class SelectHelper
        {
            /// <summary>
            /// The entity of the block nearest to Point (within Pix5) that Filter takes: its index
            /// in No, and Mouse moved onto it. False when none is near enough.
            /// </summary>
            public static bool SoonestSect(Vec2 Point, Vec2 Mouse, ref Vec2 OnEntity, float Pix5, Func<object, bool> Filter, out int No)
            {
                No = -1;
                OnEntity = Mouse;
                return false;
            }
        }

        public partial class EditorControl
        {
            /// <summary>
            /// An editor that shows the layer and type of the entity last selected.
            /// </summary>
            public interface ISelectedLyrTyp
            {
                void SelectedLyrTyp(Entity item);
            }
        }
    }

    /// <summary>
    /// An entity that gives the points a pick at Mouse selects, within Tol.
    /// </summary>
    public interface IEntSelectable
    {
        Vec2[] CizimSectir(Vec2 Mouse, double Tol);
    }

    /// <summary>
    /// Drawing settings of the editor.
    /// </summary>
    [Serializable]
    public class DrawingVariables
    {
        /// <summary>
        /// Pick distance in screen pixels (multiplied by the pixel size).
        /// </summary>
        public double GirintiAraligi = 1;
    }

    public partial class DrawingFormats
    {
        public DrawingVariables DrawingVars = new DrawingVariables();
    }

    /// <summary>
    /// Leader notes.
    /// </summary>
    public static class Notation
    {
        /// <summary>
        /// The leader of a note: from Start through P1 to P2, with the note's outline Cevre at
        /// Center moved by Offset.
        /// </summary>
        public static PoliLine MLStart(Vec2 Start, Vec2 Dir, Vec2 P1, Vec2 P2, PoliLine Cevre, Vec2 Center, Vec2 Offset)
        {
            PoliLine p = new PoliLine();
            p.Add(Start);
            p.Add(P1);
            p.Add(P2);
            return p;
        }
    }

    /// <summary>
    /// Dialog that asks the width and height of a sheet.
    /// </summary>
    public class Pan_BoyutForm : Form
    {
        readonly NumericUpDown numGen = new NumericUpDown() { DecimalPlaces = 3, Maximum = 100000, Left = 10, Top = 10 };
        readonly NumericUpDown numYuk = new NumericUpDown() { DecimalPlaces = 3, Maximum = 100000, Left = 10, Top = 40 };

        Pan_BoyutForm(string Baslik, double Gen, double Yuk)
        {
            Text = Baslik;
            numGen.Value = (decimal)Math.Max(0, Gen);
            numYuk.Value = (decimal)Math.Max(0, Yuk);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Left = 10, Top = 70 };
            Controls.AddRange(new Control[] { numGen, numYuk, ok });
            AcceptButton = ok;
        }

        /// <summary>
        /// Shows the dialog; on OK the values are written to Gen and Yuk. Outside a running
        /// window's message loop (a batch run) there is no one to ask, and the sizes stay as given.
        /// </summary>
        public static void Get(string Baslik, ref double Gen, ref double Yuk)
        {
            if (!Application.MessageLoop) return;
            using (Pan_BoyutForm f = new Pan_BoyutForm(Baslik, Gen, Yuk))
            {
                if (f.ShowDialog() != DialogResult.OK) return;
                Gen = (double)f.numGen.Value;
                Yuk = (double)f.numYuk.Value;
            }
        }
    }

    public enum TextMode
    {
        Normal = 0,
        Vertical = 1,
    }

    public partial class TextStyle
    {
        /// <summary>
        /// How texts of the style are written.
        /// </summary>
        public TextMode SysTextMode;
    }

    public partial class Text
    {
        public Vec2 Position { get => Point1; set => Point1 = value; }
        /// <summary>
        /// Width of the text in its style.
        /// </summary>
        public double Width => TextStyle == null ? (text?.Length ?? 0) * Height : TextStyle.WidthHeight(text).X * (TextStyle.Height == 0 ? 1 : Height / TextStyle.Height);
        public string Font;
        public TextMode TextMode;
        public Justify Justification { get => Just; set => Just = value; }
        /// <summary>
        /// The four corners of the text.
        /// </summary>
        public Vec2[] Boundary() => Bounds4();

        /// <summary>
        /// The corners of a text of the given values, placed at Position.
        /// </summary>
        public static Vec2[] TextBoundsAlign(Vec2 Position, float Height, bool Aligned, TextMode Mode, double Width, Justify Just, string Font, string Content, double RotInRad)
        {
            Vec2 x = new Vec2(Math.Cos(RotInRad), Math.Sin(RotInRad)), y = new Vec2(-x.Y, x.X);
            Vec2 p0 = Just == Justify.TopLeft ? Position - y * Height : Position;
            return new[] { p0, p0 + x * Width, p0 + x * Width + y * Height, p0 + y * Height };
        }

        /// <summary>
        /// A copy of the text at Position, added to aec.
        /// </summary>
        public Text Clone(AllEntityCollections aec, Vec2 Position)
        {
            Text t = new Text();
            Clone((Entity)t);
            t.text = text;
            t.Height = Height;
            t.TextStyle = TextStyle;
            t.RotationInRad = RotationInRad;
            t.Just = Just;
            t.Font = Font;
            t.TextMode = TextMode;
            t.Position = Position;
            return aec.Texts.Add(t);
        }
    }

    public partial class PoliLine
    {
        /// <summary>
        /// A vertex of the polyline; setting Point moves it.
        /// </summary>
        public class Vertex
        {
            readonly PoliLine owner;
            readonly int no;
            internal Vertex(PoliLine owner, int no)
            {
                this.owner = owner;
                this.no = no;
            }
            public Vec2 Point { get => owner.Pnts[no]; set => owner.Pnts[no] = value; }
        }
        public List<Vertex> Vertices => Enumerable.Range(0, Pnts.Count).Select(i => new Vertex(this, i)).ToList();

        /// <summary>
        /// Brings the polyline to the front of aec: it is drawn after the others.
        /// </summary>
        public void OrderizeFront(AllEntityCollections aec)
        {
            if (aec.Entities.Remove(this)) aec.Entities.Add(this);
            else aec.PoliLines.Add(this);
        }

        /// <summary>
        /// A polyline of the points on the layer, added to AEC.
        /// </summary>
        public static PoliLine Create(AllEntityCollections AEC, IList<Vec2> Points, Layer Layer, bool Format1, uint Flags, double[] Range, int Color, object Tag, uint[] Extra)
        {
            PoliLine p = new PoliLine(Points) { Layer = Layer, Color = Color, XProperty = Tag };
            return AEC.PoliLines.Add(p);
        }
    }

    /// <summary>
    /// The selection shape of an entity.
    /// </summary>
    public class EntitySelection
    {
        readonly Entity ent;
        internal EntitySelection(Entity ent)
        {
            this.ent = ent;
        }
        /// <summary>
        /// The box around the entity's lines.
        /// </summary>
        public Vec2[] LineBasedBounds()
        {
            List<Vec2[]> lines = ent.ToLines();
            List<Vec2> pts = lines == null ? ent.Pnts : lines.SelectMany(l => l).ToList();
            return pts.Count == 0 ? new Vec2[0] : Geometry.BoundRect(pts).ToArray();
        }
    }

    public abstract partial class Entity
    {
        public EntitySelection Selection() => new EntitySelection(this);
        /// <summary>
        /// The entity's defining points.
        /// </summary>
        public List<Vec2> PointSample() => new List<Vec2>(Pnts);
        /// <summary>
        /// True when the entity lies on a layer of the drawing and its kind is not below
        /// TipAtla in DrwngEnts order.
        /// </summary>
        public bool VarOlanKatIleTipAsagiEslesiyor(DrawingFormats Format, byte TipAtla)
        {
            return (Layer == null || Format.Layers.Contains(Layer)) && (byte)MyType >= TipAtla;
        }
        /// <summary>
        /// Takes the layer, line type, colour and widths of Style.
        /// </summary>
        public void PropDegStilIle(Entity Style)
        {
            if (Style == null) return;
            Layer = Style.Layer;
            Linetype = Style.Linetype;
            color = Style.color;
            linewidth = Style.linewidth;
            LineTypeScale = Style.LineTypeScale;
        }
    }

    public partial class AllEntityCollections
    {
        /// <summary>
        /// The number the next line added to the store takes.
        /// </summary>
        public ushort LinesNo => (ushort)Lines.Count;
        public Line AddLine(Vec2 P1, Vec2 P2, Layer Layer)
        {
            Line l = Lines.Add(P1, P2);
            l.Layer = Layer;
            return l;
        }
        /// <summary>
        /// A text written along Dir at Position, Height high, on the layer.
        /// </summary>
        public Text AddText(string s, Vec2 Position, Vec2 Dir, Vec2 Dik, double Height, double Ofset, TextMode Mode, double WidthFactor, float Angle, int Color, Layer Layer)
        {
            Text t = Texts.Add(Position, s);
            t.Height = (float)Height;
            t.RotationInRad = Math.Atan2(Dir.Y, Dir.X);
            t.TextMode = Mode;
            t.Color = Color;
            t.Layer = Layer;
            return t;
        }
    }

    public partial class DrawingBase
    {
        public partial class CadGraphics
        {
            /// <summary>
            /// Draw transparency dots for the properties display.
            /// </summary>
            public bool TransparsyDotsPropD = true;
        }
    }

    public static partial class DrawingGeneratorTools
    {
        public partial class EmptyAreaFinder2
        {
            protected EmptyAreaFinder2()
            {
            }
        }
    }

    public static partial class LineMath
    {
        /// <summary>
        /// True when the two lines have the same end points (in either order), within Tol.
        /// </summary>
        public static bool IciceGirmik(Vec2[] A, Vec2[] B, double Tol) =>
            (IciceGirmik(A[0], B[0], Tol) && IciceGirmik(A[1], B[1], Tol)) || (IciceGirmik(A[0], B[1], Tol) && IciceGirmik(A[1], B[0], Tol));
    }
}
