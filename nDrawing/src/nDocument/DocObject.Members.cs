using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Genel;

namespace nDocument
{
    public partial class DocObject
    {
        /// <summary>
        /// Makes the object of kind ot for the document and adds it at its end: a table object
        /// holds a new table, a text object the text s. SatirNo and MaxSatUz are kept with
        /// process cards (IslemKarti), whose lines are MaxSatUz grid cells long.
        /// </summary>
        internal static DocObject IkinciDalga(ObjType ot, DocBase doc, int SatirNo, int MaxSatUz, string s)
        {
            DocObject d;
            switch (ot)
            {
                case ObjType.Table: d = new DocObject(new Table()); break;
                case ObjType.Text: d = new DocObject(ObjType.Text, s); break;
                default: d = new DocObject(ot) { o = string.IsNullOrEmpty(s) ? null : s }; break;
            }
            doc.AddObj(d);
            return d;
        }

        /// <summary>
        /// A viewer that can be sent to a page.
        /// </summary>
        public interface ViewerObj
        {
            void GotoPage(int PageNo, string Info);
        }

        public partial class Table
        {
            public enum Cmd
            {
                Add,
                Insert,
            }

            /// <summary>
            /// A new text for one cell of a row.
            /// </summary>
            public class HepReplc
            {
                public int Col;
                public string Str;
                public HepReplc(int Col, string Str)
                {
                    this.Col = Col;
                    this.Str = Str;
                }
            }

            /// <summary>
            /// A column's layout: where its text starts.
            /// </summary>
            [Serializable]
            public class Column
            {
                public float Start;
            }

            List<Column> columns;
            public List<Column> Columns
            {
                get
                {
                    int n = Math.Max(1, SutunSa());
                    if (columns == null) columns = new List<Column>();
                    while (columns.Count < n) columns.Add(new Column());
                    return columns;
                }
            }

            /// <summary>
            /// The cells of the row being built; TableMerge adds them as a row.
            /// </summary>
            public string[] Stun = new string[64];
            public int StunCount => Stun.Select((s, i) => s == null ? 0 : i + 1).DefaultIfEmpty(0).Max();

            /// <summary>
            /// Adds the first Count cells of Stun as a head row (Pos H) or a body row, and clears
            /// Stun.
            /// </summary>
            public void TableMerge(int Count, Cmd cmd, Bir.Pos pos)
            {
                string[] row = Stun.Take(Count).Select(s => s ?? "").ToArray();
                if (pos == Bir.Pos.H) AddHead(row);
                else Add(row);
                Stun = new string[Stun.Length];
            }

            /// <summary>
            /// All rows, head rows first.
            /// </summary>
            public List<string[]> S => Hepsi();
            public int RCount => Baslik.Count + Govde.Count;

            /// <summary>
            /// Cells written in bold, by row (head rows first) and column.
            /// </summary>
            internal HashSet<(int, int)> BoldCells = new HashSet<(int, int)>();

            /// <summary>
            /// Changes a cell: a new text where Text is not null, bold on or off where Bold is not
            /// null.
            /// </summary>
            public void ChgCell(int Row, int Col, string Text, bool? Bold, bool? Italic, Color? Color)
            {
                string[] r = Row < Baslik.Count ? Baslik[Row] : Govde[Row - Baslik.Count];
                if (Text != null && Col < r.Length) r[Col] = Text;
                if (Bold == true) BoldCells.Add((Row, Col));
                else if (Bold == false) BoldCells.Remove((Row, Col));
            }

            /// <summary>
            /// New texts for cells of the last row.
            /// </summary>
            public void ReplaceLast(params HepReplc[] Replc)
            {
                string[] r = S[RCount - 1];
                foreach (HepReplc h in Replc) if (h.Col < r.Length) r[h.Col] = h.Str;
            }

            internal void SetFrom(IList<string[]> rows, int baslik)
            {
                for (int i = 0; i < rows.Count; i++)
                    if (i < baslik) AddHead(rows[i]);
                    else Add(rows[i]);
            }
            internal void SetFrom(IList<string> list)
            {
                foreach (string s in list) Add(new[] { s });
            }
            internal void SetFrom(IList<int> list)
            {
                for (int i = 0; i < list.Count; i++) Add(new[] { i.ToString(), list[i].ToString() });
            }
            /// <summary>
            /// The values one to a row, or with Left2Right all in one row.
            /// </summary>
            internal void SetFrom(IList<double> list, bool Left2Right)
            {
                if (Left2Right) Add(list.Select(v => v.ToString()).ToArray());
                else for (int i = 0; i < list.Count; i++) Add(new[] { i.ToString(), list[i].ToString() });
            }
            internal void SetFrom(IList<Vec2> list)
            {
                AddHead("No", "X", "Y");
                for (int i = 0; i < list.Count; i++) Add(new[] { i.ToString(), list[i].X.ToString(), list[i].Y.ToString() });
            }
            /// <summary>
            /// The matrix a row per row; cells equal to ZeroVal are left empty, with UseFloat
            /// the values are written as float.
            /// </summary>
            internal void SetFrom(double[,] m, double ZeroVal, bool UseFloat)
            {
                for (int r = 0; r < m.GetLength(0); r++)
                {
                    string[] row = new string[m.GetLength(1)];
                    for (int c = 0; c < row.Length; c++)
                        row[c] = m[r, c] == ZeroVal ? "" : UseFloat ? ((float)m[r, c]).ToString() : m[r, c].ToString();
                    Add(row);
                }
            }
            internal void InitFrom(string[,] s, int baslik)
            {
                for (int i = 0; i < s.GetLength(0); i++)
                    if (i < baslik) AddHead(s.Row(i));
                    else Add(s.Row(i));
            }
            /// <summary>
            /// With FirstRowHead the first row is a head row.
            /// </summary>
            internal void InitFrom(Flags Flag, string[,] s, bool FirstRowHead) => InitFrom(Flag, s, FirstRowHead ? 1 : 0);
            internal void InitFrom(Flags Flag, string[,] s, int baslik)
            {
                this.Flag |= Flag;
                InitFrom(s, baslik);
            }
            /// <summary>
            /// A negative baslik makes no head rows.
            /// </summary>
            internal void InitFrom(Flags Flag, List<string[]> s, int baslik)
            {
                this.Flag |= Flag;
                SetFrom(s, Math.Max(0, baslik));
            }
            /// <summary>
            /// The rows with the document object's flags (which only place the table).
            /// </summary>
            internal void InitFrom(DocObject.Flags Flag, List<string[]> s, int baslik) => SetFrom(s, Math.Max(0, baslik));
        }

        public partial class DrawBase
        {
            public partial class DrawObject
            {
                /// <summary>
                /// The points of the object; a point is missing (null) while a chain is being
                /// shifted.
                /// </summary>
                internal KoordList Entities = new KoordList();
            }

            public partial class Text
            {
                /// <summary>
                /// Kind of the text: normal, exponent or special symbols (another font).
                /// </summary>
                internal Klktipi KLKTIPI;
            }
        }

        /// <summary>
        /// Points of a drawing object.
        /// </summary>
        [Serializable]
        internal class KoordList : List<Vec2f?>
        {
            public void AddRange(IEnumerable<Vec2f> items)
            {
                foreach (Vec2f v in items) Add(v);
            }
        }

        public static partial class EquationSystem
        {
            public partial class Integ
            {
                public Integ(Assambly Norm, Assambly Ust, Assambly Alt)
                    : base(Norm, Ust, Alt)
                {
                }
            }
        }
    }

    /// <summary>
    /// Colour scale of a stress display: the values of Data between the items iMin and iMax, an
    /// optional upper limit and the decimals the values are written with.
    /// </summary>
    public class GerilmeRenkSec
    {
        public double[] Data;
        public int iMin, iMax;
        public double? LimitUst;
        public int? Decimal;

        string Yaz(double v) => Decimal is int d ? Math.Round(v, d).ToString("F" + d) : v.ToString();
        public string LimitText() => LimitUst is double v ? "Limit: " + Yaz(v) : "";
        public string MaxText() => Data == null || Data.Length == 0 ? "" : "Max: " + Yaz(Data[iMax]);
        public string MinText() => Data == null || Data.Length == 0 ? "" : "Min: " + Yaz(Data[iMin]);
    }

    /// <summary>
    /// A colour bar for a value range drawn into a drawing: a row of coloured boxes from the
    /// smallest value (blue) to the largest (red), the values beside it.
    /// </summary>
    public class CicekIMGBar
    {
        public enum TypeDir { SolAlt2Saga, SolUst2Asagi }

        readonly double[] Data;
        readonly double Min, Max;
        double? Limit;
        readonly bool DegerVer;
        int Decimals = 2;
        /// <summary>
        /// Width and height of the bar; HX1 is the width of one character of its texts.
        /// </summary>
        public double SW1, SH1, HX1 = 7;
        public string txtMaxC = "", txtMinC = "";
        const int Parca = 10;

        public CicekIMGBar(double[] Data, int iMin, int iMax, double? LimitUst, double Width, double Height, bool DegerVer)
        {
            this.Data = Data ?? new double[0];
            Min = this.Data.Length > 0 ? this.Data[iMin] : 0;
            Max = this.Data.Length > 0 ? this.Data[iMax] : 0;
            Limit = LimitUst;
            SW1 = Width;
            SH1 = Height;
            this.DegerVer = DegerVer;
            UpdateTexts(null);
        }

        /// <summary>
        /// Sets the limit mark (within Low and High) and the decimals of the texts.
        /// </summary>
        public void SetLimit(double Low, double High, int Decimals, bool Exact)
        {
            Limit = Math.Max(Low, Math.Min(High, Limit ?? Low));
            this.Decimals = Decimals;
        }

        /// <summary>
        /// Writes the texts of the smallest and the largest value again.
        /// </summary>
        public void UpdateTexts(object Format)
        {
            txtMaxC = Math.Round(Max, Decimals).ToString();
            txtMinC = Math.Round(Min, Decimals).ToString();
        }

        public void DrawOn2D(DocObject.DrawBase d, float X, float Y, TypeDir Dir, float TextHeight) => DrawOn2D(d, X, Y, Dir, TextHeight, 1, 1);

        /// <summary>
        /// Draws the bar at (X, Y); with ShowText and ShowLimit the values and the limit mark.
        /// </summary>
        public void DrawOn2D(DocObject.DrawBase d, float X, float Y, TypeDir Dir, float TextHeight, float ShowText, float ShowLimit)
        {
            float w = (float)SW1 / Parca, h = (float)SH1;
            for (int i = 0; i < Parca; i++)
            {
                var p = d.AddRectange(X + i * w, Y, X + (i + 1) * w, Y + h);
                int r = 255 * i / (Parca - 1);
                p.SetColor(Color.FromArgb(r, 0, 255 - r));
                p.FillStyle = 1;
            }
            if (ShowText != 0 && DegerVer)
            {
                d.AddText(txtMinC, X, Y + h + TextHeight, TextHeight);
                d.AddText(txtMaxC, X + (float)SW1 - (float)(txtMaxC.Length * HX1), Y + h + TextHeight, TextHeight);
            }
            if (ShowLimit != 0 && Limit is double l && Max > Min)
            {
                float x = X + (float)((l - Min) / (Max - Min) * SW1);
                d.AddLine(x, Y - 2, x, Y + h + 2);
            }
        }
    }
}
