using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// Raised when the zoom of a drawing changes.
    /// </summary>
    public delegate void zoomstatechangeddelegate(object sender, EventArgs e);

    public partial class DrawingBase
    {
        /// <summary>
        /// Model to window transform of the drawing on the screen.
        /// </summary>
        public Matrix2 Transform = new Matrix2();
        /// <summary>
        /// Transform and model bounds of the GL viewport, set by SetGLViewport.
        /// </summary>
        Matrix2 Projection_Viewport;
        Vec2[] Bounds_Viewport;
        /// <summary>
        /// Screen (window) width and height in pixels.
        /// </summary>
        internal int sWd = 800, sHg = 600;
        /// <summary>
        /// Index of the active layer in Layers.
        /// </summary>
        public int LayerIndex;
        /// <summary>
        /// When set, new drawings take the GL control's resolution (4096) for driForSomeEnds.
        /// </summary>
        public static bool IfGLCtlEPZoomEkrana;
        /// <summary>
        /// The drawing's frame corners.
        /// </summary>
        public Corners Corners = new Corners();
        /// <summary>
        /// Control points of the drawing, scaled with it.
        /// </summary>
        public List<ScalableItem> CtrlPoints = new List<ScalableItem>();
        /// <summary>
        /// The line types written to the LTYPE table.
        /// </summary>
        public List<LineTypeProp> LineTypeProps = LineTypeProp.DefaultLineTypeProps();

        /// <summary>
        /// Layer "0", the first layer.
        /// </summary>
        internal Layer LayerZero => Layers[0];

        /// <summary>
        /// Makes the store that the drawing's collections live in.
        /// </summary>
        void InitCollections()
        {
            AEC = new AllEntityCollections(this);
            Entities = AEC.Entities;
            Points = AEC.Points;
            Lines = AEC.Lines;
            PoliLines = AEC.PoliLines;
            Circles = AEC.Circles;
            Arcs = AEC.Arcs;
            Texts = AEC.Texts;
            Dimensions = AEC.Dimensions;
            Inserts = AEC.Inserts;
            Blocks = AEC.Blocks;
        }

        /// <summary>
        /// Takes the formats (layers, styles, line types) of the store's drawing.
        /// </summary>
        void CopyFrom(AllEntityCollections source)
        {
            if (source?.Format == null) return;
            Layers = source.Format.Layers.Clone();
            TextStyles = source.Format.TextStyles;
            DimStyles = source.Format.DimStyles;
            if (source.MyDrawingBase != null) LineTypeProps = source.MyDrawingBase.LineTypeProps;
            if (AEC == null) InitCollections();
        }

        /// <summary>
        /// A new, empty store with this drawing's formats.
        /// </summary>
        public AllEntityCollections NewAEC() => new AllEntityCollections(this);

        /// <summary>
        /// Adds an entity to the collection of its kind.
        /// </summary>
        public void Add(Entity e)
        {
            switch (e)
            {
                case Line l: Lines.Add(l); break;
                case Arc a: Arcs.Add(a); break;
                case Circle c: Circles.Add(c); break;
                case Text t: Texts.Add(t); break;
                case PoliLine p: PoliLines.Add(p); break;
                case Dimension d: Dimensions.Add(d); break;
                case Insert i: Inserts.Add(i); break;
                case Point p: Points.Add(p); break;
                default: Entities.Add(e); AEC.Config.List.Add(e); break;
            }
        }

        /// <summary>
        /// The store of this drawing's entities.
        /// </summary>
        AllEntityCollections EntityCollections() => AEC;

        /// <summary>
        /// Reports the selection state of the entities; true when one of them is selected.
        /// </summary>
        bool SelectEntities(List<Entity> ents) => SelectEntities(ents, Entity.SelectCommand.CommandNoAction);
        /// <summary>
        /// Selects (or, with CommandUnSelect, unselects) the entities; Replace first clears the
        /// selection of every other entity. True when one of them changed.
        /// </summary>
        bool SelectEntities(List<Entity> ents, Entity.SelectCommand Select)
        {
            bool changed = false;
            if (Select == Entity.SelectCommand.Replace)
                foreach (Entity e in Entities) if (!ents.Contains(e) && e.Selected) { e.Selected = false; changed = true; }
            foreach (Entity e in ents)
            {
                bool was = e.Selected;
                if (Select == Entity.SelectCommand.CommandNoAction) { changed |= was; continue; }
                e.Selected = Select != Entity.SelectCommand.CommandUnSelect;
                changed |= was != e.Selected;
            }
            return changed;
        }

        /// <summary>
        /// Fits the drawing's bounds into the screen (sWd by sHg pixels), their top-left corner at the
        /// window's.
        /// </summary>
        public void ZoomEkrana()
        {
            Vec2[] b = Bounds;
            if (b[0].X > b[1].X) return;
            double w = b[1].X - b[0].X, h = b[1].Y - b[0].Y;
            double s = Math.Min(w > 0 ? sWd / w : double.MaxValue, h > 0 ? sHg / h : double.MaxValue);
            Transform.Scale = (float)(s == double.MaxValue ? 1 : s);
            Transform.X = (float)(-b[0].X * Transform.Scale);
            Transform.Y = (float)(-b[0].Y * Transform.Scale);
        }
        void UpdateXAndY()
        {
            bh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Clears the graphics to the back colour and draws the entities on it.
        /// </summary>
        void FillDrawing(Graphics g)
        {
            g.Clear(backcolor);
            foreach (Entity e in Entities) if (!e.Invisible) e.Draw(g);
        }
        void FillDrawing(Graphics g, int w, int h, bool Ofset, Bitmap ArkaBitmap, int ArkaBitmapX, int ArkaBitmapY, bool StrechDrawing)
        {
            sWd = w;
            sHg = h;
            g.Clear(backcolor);
            if (ArkaBitmap != null) g.DrawImage(ArkaBitmap, ArkaBitmapX, ArkaBitmapY);
            foreach (Entity e in Entities) if (!e.Invisible) e.Draw(g);
        }

        /// <summary>
        /// Point from model to screen coordinates, or back with ToScreen false.
        /// </summary>
        Vec2 ConvertPoint(Vec2 Point, bool ToScreen) => ToScreen ? Transform.CadSpc2WndSpc(Point) : Transform.WndSpc2CadSpc(Point);

        /// <summary>
        /// True when the drawing is at its original scale (no DPF/CLP halving needed).
        /// </summary>
        bool Orijinal_Olcek() => true;

        void Fc7(string s) => nLine.Fc7(s);

        /// <summary>
        /// Writes the drawing as DXF text (the ToString of the drawing).
        /// </summary>
        void WriteDxfText(StringWriter sw)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter w = new StreamWriter(ms, new UTF8Encoding(false), 1024, true))
                    SaveDXF_2k_v3(w);
                sw.Write(Encoding.UTF8.GetString(ms.ToArray()));
            }
        }

        /// <summary>
        /// The DXF lines joined by line feeds, as bytes.
        /// </summary>
        static byte[] JoinLinesAsBytes(string[] lines) => Encoding.UTF8.GetBytes(string.Join("\n", lines ?? new string[0]));

        /// <summary>
        /// DPF and CLP pattern files are not written by this drawing; the message says so.
        /// </summary>
        static string SaveDPF(DrawingBase d, string FileName) => "DPF files can not be written";
        static string SaveCLP(DrawingBase d, string FileName) => "CLP files can not be written";

        /// <summary>
        /// The 2000 (v1) and R13 (v0) writers write the same entity text as 2000 v3.
        /// </summary>
        string SaveDXF_2k_v1() => ToString();
        string SaveDXF_2k_v0() => ToString();

        /// <summary>
        /// Files of AutoCAD 2004 and later are read with the same reader as 2000 files.
        /// </summary>
        static void LoadDXFV2010(string DosyaYol, DrawingBase Result)
        {
            DXFSaveVer = SupportedDxfSave.DXF2000v3;
            using (StreamReader sr = new StreamReader(DosyaYol))
                ReadDxfBody(sr, Result);
        }

        /// <summary>
        /// .exp exchange files are not read by this drawing.
        /// </summary>
        static void LoadExp(StreamReader sr)
        {
        }

        #region DXF tables
        static void AddPair(List<string> l, ref int n, string code, string val)
        {
            l[n++] = code;
            l[n++] = val;
        }
        void SaveDXF_2k_v1_Create_LAYER(List<string> l, ref int n, List<string> Names, bool Close)
        {
            AddPair(l, ref n, "0", "TABLE"); AddPair(l, ref n, "2", "LAYER"); AddPair(l, ref n, "70", Names.Count.ToString());
            foreach (string name in Names)
            {
                Layer lay = Layers[name];
                AddPair(l, ref n, "0", "LAYER");
                AddPair(l, ref n, "2", name);
                AddPair(l, ref n, "70", "0");
                AddPair(l, ref n, "62", (lay == null ? 7 : lay.Color).ToString());
                AddPair(l, ref n, "6", "Continuous");
            }
            if (Close) AddPair(l, ref n, "0", "ENDTAB");
        }
        void SaveDXF_2k_v1_Create_LinTyp(List<string> l, ref int n, List<LineTypeProp> Types, string Current, int Flag, bool Close)
        {
            AddPair(l, ref n, "0", "TABLE"); AddPair(l, ref n, "2", "LTYPE"); AddPair(l, ref n, "70", Types.Count.ToString());
            foreach (LineTypeProp t in Types)
            {
                AddPair(l, ref n, "0", "LTYPE");
                AddPair(l, ref n, "2", t.Name);
                AddPair(l, ref n, "70", "0");
                AddPair(l, ref n, "3", t.Description ?? "");
                AddPair(l, ref n, "72", "65");
                AddPair(l, ref n, "73", t.NumOfDashElements.ToString());
                AddPair(l, ref n, "40", FormatDouble(t.DashedElements == null ? 0 : t.DashedElements.Sum()));
                if (t.DashedElements != null)
                    for (int i = 0; i < t.DashedElements.Length; i++)
                        AddPair(l, ref n, "49", FormatDouble(i % 2 == 0 ? t.DashedElements[i] : -t.DashedElements[i]));
            }
            if (Close) AddPair(l, ref n, "0", "ENDTAB");
        }
        void SaveDXF_2k_v1_Create_STYLE(List<string> l, ref int n, TextStyles Styles, string Current, bool Close, bool Vertical, bool Backward)
        {
            AddPair(l, ref n, "0", "TABLE"); AddPair(l, ref n, "2", "STYLE"); AddPair(l, ref n, "70", Styles.Count.ToString());
            foreach (TextStyle s in Styles)
            {
                AddPair(l, ref n, "0", "STYLE");
                AddPair(l, ref n, "2", s.Name ?? Current);
                AddPair(l, ref n, "70", ((Vertical ? 4 : 0) | (Backward ? 2 : 0)).ToString());
                AddPair(l, ref n, "40", FormatDouble(s.Height));
                AddPair(l, ref n, "41", FormatDouble(s.WidthFactor == 0 ? 1 : s.WidthFactor));
                AddPair(l, ref n, "3", s.Font ?? "txt");
            }
            if (Close) AddPair(l, ref n, "0", "ENDTAB");
        }
        void SaveDXF_2k_v1_Create_DIMSTYLE(List<string> l, ref int n, DimStyles Styles, DimStyles Used, string Current, int Handle, bool Close)
        {
            AddPair(l, ref n, "0", "TABLE"); AddPair(l, ref n, "2", "DIMSTYLE"); AddPair(l, ref n, "70", Styles.Count.ToString());
            foreach (DimStyle s in Styles)
            {
                AddPair(l, ref n, "0", "DIMSTYLE");
                AddPair(l, ref n, "105", Convert.ToString(Handle++, 16).ToUpper());
                AddPair(l, ref n, "2", s.Name ?? Current);
                AddPair(l, ref n, "70", "0");
                AddPair(l, ref n, "40", FormatDouble(s.DimScale / 1000));
                AddPair(l, ref n, "41", FormatDouble(s.ArrowSize));
                AddPair(l, ref n, "140", FormatDouble(s.TextHeight));
                AddPair(l, ref n, "271", s.DecimalPrecision.ToString());
            }
            if (Close) AddPair(l, ref n, "0", "ENDTAB");
        }
        // The list forms add to the end of the list instead of filling numbered slots.
        void SaveDXF_2k_v1_Create_LAYER(List<string> l, List<string> Names, bool Close) => Grow(l, (x, n) => { SaveDXF_2k_v1_Create_LAYER(x, ref n, Names, Close); return n; });
        void SaveDXF_2k_v1_Create_LinTyp(List<string> l, List<LineTypeProp> Types, string Current, int Flag, bool Close) => Grow(l, (x, n) => { SaveDXF_2k_v1_Create_LinTyp(x, ref n, Types, Current, Flag, Close); return n; });
        void SaveDXF_2k_v1_Create_STYLE(List<string> l, TextStyles Styles, string Current, bool Close, bool Vertical, bool Backward) => Grow(l, (x, n) => { SaveDXF_2k_v1_Create_STYLE(x, ref n, Styles, Current, Close, Vertical, Backward); return n; });
        void SaveDXF_2k_v1_Create_DIMSTYLE(List<string> l, DimStyles Styles, DimStyles Used, string Current, int Handle, bool Close) => Grow(l, (x, n) => { SaveDXF_2k_v1_Create_DIMSTYLE(x, ref n, Styles, Used, Current, Handle, Close); return n; });
        static void Grow(List<string> l, Func<List<string>, int, int> write)
        {
            List<string> tmp = new List<string>(new string[4096]);
            int n = write(tmp, 0);
            l.AddRange(tmp.GetRange(0, n));
        }
        // SaveDXF_2k_v3's list, written by index: slots added where fewer are left after n than an
        // entity (a polyline's corners included) and the closing pairs after it take.
        static void Room(List<string> l, int n, Entity e)
        {
            int need = 256 + (e is PoliLine p ? 8 * (int)p.KoordCount : 0);
            if (l.Count < n + need) l.AddRange(new string[need + 4096]);
        }
        #endregion

        #region DXF reader
        /// <summary>
        /// One group of a DXF file: its code and value, and the line of the code.
        /// </summary>
        struct DxfPair
        {
            internal int Code;
            internal string Value;
            internal int Line;
        }

        /// <summary>
        /// Reads the group code/value pairs that follow the version header into Result: the layers
        /// of the LAYER table and the LINE, CIRCLE, ARC, TEXT, LWPOLYLINE, POINT and INSERT
        /// entities of the ENTITIES section. Y values and angles are negated, as the writer
        /// negates them. Returns null when the file was read, else the message of the fault: a
        /// group code that is no whole number, a code without its value, or a number that can not
        /// be read.
        /// </summary>
        static string ReadDxfBody(StreamReader sr, DrawingBase Result)
        {
            List<DxfPair> pairs = new List<DxfPair>();
            int lineNo = 0;
            while (!sr.EndOfStream)
            {
                string code = sr.ReadLine();
                lineNo++;
                // The caller may stop after the code of the version group: its value is skipped.
                if (lineNo == 1 && !int.TryParse(code.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _)) continue;
                if (code.Trim().Length == 0 && sr.EndOfStream) break;
                if (!int.TryParse(code.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int c))
                    return "DXF: group code expected at line " + lineNo + ": '" + code.Trim() + "'";
                if (sr.EndOfStream)
                    return "DXF: value of group code " + c + " missing at line " + lineNo;
                string val = sr.ReadLine();
                lineNo++;
                pairs.Add(new DxfPair { Code = c, Value = val.Trim(), Line = lineNo });
            }

            string section = null, table = null;
            for (int i = 0; i < pairs.Count; i++)
            {
                DxfPair p = pairs[i];
                if (p.Code != 0) continue;
                switch (p.Value)
                {
                    case "SECTION":
                        section = i + 1 < pairs.Count && pairs[i + 1].Code == 2 ? pairs[i + 1].Value : null;
                        continue;
                    case "ENDSEC":
                        section = null;
                        continue;
                    case "TABLE":
                        table = i + 1 < pairs.Count && pairs[i + 1].Code == 2 ? pairs[i + 1].Value : null;
                        continue;
                    case "ENDTAB":
                        table = null;
                        continue;
                    case "EOF":
                        return null;
                }
                // The groups of this object run up to the next code 0.
                int end = i + 1;
                while (end < pairs.Count && pairs[end].Code != 0) end++;
                List<DxfPair> obj = pairs.GetRange(i + 1, end - i - 1);
                string err = null;
                if (section == "TABLES" && table == "LAYER" && p.Value == "LAYER")
                    err = ReadLayer(obj, Result);
                else if (section == "ENTITIES")
                    err = ReadEntity(p.Value, obj, Result);
                if (err != null) return err;
                i = end - 1;
            }
            return null;
        }

        static bool Num(List<DxfPair> obj, int code, ref double v, ref string err)
        {
            int i = obj.FindIndex(q => q.Code == code);
            if (i < 0) return false;
            if (!double.TryParse(obj[i].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
            {
                err = "DXF: number expected for group code " + code + " at line " + obj[i].Line + ": '" + obj[i].Value + "'";
                return false;
            }
            return true;
        }
        static string Str(List<DxfPair> obj, int code)
        {
            int i = obj.FindIndex(q => q.Code == code);
            return i < 0 ? null : obj[i].Value;
        }

        static string ReadLayer(List<DxfPair> obj, DrawingBase d)
        {
            string name = Str(obj, 2), err = null;
            if (name == null) return null;
            double col = 7;
            Num(obj, 62, ref col, ref err);
            if (err != null) return err;
            Layer lay = d.Layers[name];
            if (lay == null)
            {
                lay = new Layer(d.Layers) { Name = name };
                d.Layers.Add(lay);
            }
            lay.Color = (int)col;
            return null;
        }

        static string ReadEntity(string kind, List<DxfPair> obj, DrawingBase d)
        {
            string err = null;
            double x = 0, y = 0, x2 = 0, y2 = 0, r = 0, a1 = 0, a2 = 0, h = 0, col = ColByLayer;
            Num(obj, 10, ref x, ref err); Num(obj, 20, ref y, ref err);
            Num(obj, 62, ref col, ref err);
            Entity e;
            switch (kind)
            {
                case "LINE":
                    Num(obj, 11, ref x2, ref err); Num(obj, 21, ref y2, ref err);
                    if (err != null) return err;
                    e = d.Lines.Add(x, -y, x2, -y2);
                    break;
                case "CIRCLE":
                    Num(obj, 40, ref r, ref err);
                    if (err != null) return err;
                    e = d.Circles.Add(x, -y, r);
                    break;
                case "ARC":
                    Num(obj, 40, ref r, ref err); Num(obj, 50, ref a1, ref err); Num(obj, 51, ref a2, ref err);
                    if (err != null) return err;
                    e = d.Arcs.Add(x, -y, r, -a2 * MathM.Deg2Radyan, -a1 * MathM.Deg2Radyan);
                    break;
                case "TEXT":
                    Num(obj, 40, ref h, ref err);
                    if (err != null) return err;
                    Text t = d.Texts.Add(x, -y, Str(obj, 1) ?? "");
                    t.Height = (float)h;
                    e = t;
                    break;
                case "POINT":
                    if (err != null) return err;
                    e = d.Points.Add(new Point() { Point1 = new Vec2(x, -y) });
                    break;
                case "LWPOLYLINE":
                    {
                        double flag = 0;
                        Num(obj, 70, ref flag, ref err);
                        PoliLine pl = d.PoliLines.Add(((int)flag & 1) != 0);
                        foreach (DxfPair q in obj)
                        {
                            if (q.Code == 10)
                            {
                                if (!double.TryParse(q.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return "DXF: number expected for group code 10 at line " + q.Line + ": '" + q.Value + "'";
                            }
                            else if (q.Code == 20)
                            {
                                if (!double.TryParse(q.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out y)) return "DXF: number expected for group code 20 at line " + q.Line + ": '" + q.Value + "'";
                                pl.Add(new Vec2(x, -y));
                            }
                        }
                        if (err != null) return err;
                        e = pl;
                        break;
                    }
                case "INSERT":
                    {
                        double sc = 1, rot = 0;
                        Num(obj, 41, ref sc, ref err); Num(obj, 50, ref rot, ref err);
                        if (err != null) return err;
                        Block b = d.Blocks[Str(obj, 2) ?? ""];
                        if (b == null) return null;
                        Insert ins = d.Inserts.Add(b);
                        ins.Point1 = new Vec2(x, -y);
                        ins.ScaleX = ins.ScaleY = sc;
                        ins.RotInDer = -rot;
                        e = ins;
                        break;
                    }
                default:
                    return err;
            }
            string layer = Str(obj, 8);
            if (layer != null)
            {
                Layer lay = d.Layers[layer];
                if (lay == null)
                {
                    lay = new Layer(d.Layers) { Name = layer };
                    d.Layers.Add(lay);
                }
                e.Layer = lay;
            }
            e.Color = (int)col;
            if (int.TryParse(Str(obj, 5) ?? "", NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int handle)) e.Handle = handle - 1;
            return err;
        }
        #endregion
    }

    /// <summary>
    /// The corners of the drawing's frame.
    /// </summary>
    [Serializable]
    public class Corners : List<Vec2>, ICloneable
    {
        public object Clone()
        {
            Corners c = new Corners();
            c.AddRange(this);
            return c;
        }
    }

    /// <summary>
    /// A point-like item of the drawing that keeps its place when the drawing is scaled.
    /// </summary>
    [Serializable]
    public class ScalableItem
    {
        public Vec2 Location;
        public void ScaleScalable(float Factor)
        {
            Location = Location * Factor;
        }
    }
}

namespace nDrawing
{
    public partial class DrawingBase
    {
        /// <summary>
        /// The drawing's own formats.
        /// </summary>
        public DrawingFormats DrwngMain => this;
    }

    /// <summary>
    /// A control that shows a drawing.
    /// </summary>
    public class DrawingControl : DrawingCtl
    {
        public DrawingBase Drawing { get; private set; }
        public void SetDrawing(DrawingBase Drawing)
        {
            this.Drawing = Drawing;
        }
    }

    /// <summary>
    /// A window that holds one control, filling it.
    /// </summary>
    public class StaticForm : System.Windows.Forms.Form
    {
        public void ShowForm(System.Windows.Forms.Control ctl)
        {
            ctl.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(ctl);
            Show();
        }
    }
}
