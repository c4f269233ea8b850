using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using Genel;

namespace nDocument
{
    /// <summary>
    /// Special characters the document writes into texts and equations.
    /// </summary>
    internal static class ASCIIcnv
    {
        internal const string EQUALS = " = ";
        internal const string COMPARE = " ≤ ";
        internal const char UNDERLINE = '_';
        internal const char D_LTTR_L = '{';
        internal const char D_LTTR_R = '}';
        internal const char Italic_L = '\u2032';
        internal const char Left_Up_Corner = '\u231C';
        internal const char Rigth_Up_Corner = '\u231D';
        internal const char Left_Down_Corner = '\u231E';
        internal const char Rigth_Down_Corner = '\u231F';
        internal const char U_Oprtt4 = '\u2192';
        internal const char U_Square11 = '\u221A';
        internal const string U_Square55 = "\u2308";
        internal const string U_Square66 = "\u2309";
    }

    internal static class StringOp
    {
        internal const char UP_ARROW = '^';
        /// <summary>
        /// Separator of section number parts (1.2.3).
        /// </summary>
        internal const string sect = ".";
    }

    internal static class MathExt
    {
        internal const float pi = (float)Math.PI;
        /// <summary>
        /// Line step for a text of height h: the height with a fifth of it as gap.
        /// </summary>
        internal static float R(float h) => h * 1.2f;
    }

    /// <summary>
    /// Splitting of table cells.
    /// </summary>
    internal static class Scan
    {
        /// <summary>
        /// The pieces of the cells that lie between Open and Close: for each, a two element array
        /// {text before Close, rest of the cell from Close on}.
        /// </summary>
        internal static List<string[]> SepEx(string[] cells, char Open, char Close)
        {
            List<string[]> ret = new List<string[]>();
            foreach (string c in cells)
            {
                if (c == null) continue;
                int o = c.IndexOf(Open), e = o < 0 ? -1 : c.IndexOf(Close, o);
                if (e > o) ret.Add(new[] { c.Substring(o + 1, e - o - 1), c.Substring(e) });
            }
            return ret;
        }
        /// <summary>
        /// Splits s at the separators; with RemoveFirst the first piece is cut from s.
        /// </summary>
        internal static string[] Sep(string[] Separators, bool RemoveFirst, ref string s)
        {
            if (s == null) return new string[] { null };
            string[] parts = s.Split(Separators, 2, StringSplitOptions.None);
            if (RemoveFirst && parts.Length > 1) s = parts[1];
            return parts;
        }
    }

    /// <summary>
    /// Colours of the table being filled: head and the two alternating body colours.
    /// </summary>
    internal static class HepColors
    {
        internal static Color? HeadC = Color.LightGray, HeadC1 = Color.LightGray, HeadC2 = Color.Gainsboro;
        internal static Color? Cont1 = Color.White, Cont2 = Color.WhiteSmoke;

        /// <summary>
        /// The named colours a table tag may use (System.Drawing names); null for other names.
        /// </summary>
        internal static readonly NamedColors DrawinColorsTable = new NamedColors();
    }

    /// <summary>
    /// Known colours found by name.
    /// </summary>
    internal class NamedColors
    {
        internal Color? this[string Name]
        {
            get
            {
                Color c = Color.FromName(Name ?? "");
                return c.IsKnownColor ? c : (Color?)null;
            }
        }
    }

    /// <summary>
    /// Formats values are written with in tables.
    /// </summary>
    internal static class Property
    {
        internal static class Data
        {
            internal static readonly FormatTypes TableFormatTypes = new FormatTypes();
        }
        /// <summary>
        /// Number format per kind of quantity; "0.###" when none is set.
        /// </summary>
        internal class FormatTypes : Dictionary<Bir.Buyuk, string>
        {
            internal new string this[Bir.Buyuk b]
            {
                get => TryGetValue(b, out string f) ? f : "0.###";
                set => base[b] = value;
            }
        }
    }

    internal static class Grafik2B
    {
        internal static class SID
        {
            /// <summary>
            /// " unit" of the quantity, or nothing for a quantity without unit.
            /// </summary>
            internal static string UnitNorSpace(Bir.Buyuk b)
            {
                string s = b.ToString();
                return string.IsNullOrEmpty(s) || char.IsDigit(s[0]) ? "" : " " + s;
            }
        }
    }

    /// <summary>
    /// A window that plots the X-Y data of a table.
    /// </summary>
    internal static class Graphs
    {
        internal class Dialog
        {
            internal string Axlabl = "";
            internal readonly List<(object X, object Y)> Points = new List<(object, object)>();
            internal readonly List<List<(object X, object Y)>> Data = new List<List<(object, object)>>();
            internal readonly List<(int, int)> XYZ = new List<(int, int)>();
            internal Dialog SetXY(object X, object Y)
            {
                Points.Add((X, Y));
                return this;
            }
            /// <summary>
            /// Closes the points set so far as one data series.
            /// </summary>
            internal void AddData()
            {
                Data.Add(new List<(object, object)>(Points));
                Points.Clear();
            }
            internal void AddXYZ(int X, int Y) => XYZ.Add((X, Y));
        }
    }

    /// <summary>
    /// Messages of the document engine.
    /// </summary>
    internal static class Document
    {
        internal static void SendMessage(string s) => Trace.WriteLine(s);
    }

    internal static class Tools
    {
        /// <summary>
        /// Runs the action; an exception is written to the trace with Where instead of thrown.
        /// </summary>
        internal static void ExceptionLog(Action a, string Where)
        {
            try { a(); }
            catch (Exception e) { Trace.WriteLine(Where + ": " + e.Message); }
        }
    }

    internal static class InteractLib
    {
        internal static class Running
        {
            internal static bool IsStaThread => Thread.CurrentThread.GetApartmentState() == ApartmentState.STA;
            /// <summary>
            /// Makes the thread single-threaded apartment where it can still be changed.
            /// </summary>
            internal static void Degistir() => Thread.CurrentThread.TrySetApartmentState(ApartmentState.STA);
        }
    }

    internal enum UnicodeRange : byte
    {
        Basic = 0,
        Aralik0, Aralik1, Aralik2, Aralik3,
        PrivateUse,
    }

    internal static class UnicodeString
    {
        /// <summary>
        /// The range of each character of the text measured last, by position.
        /// </summary>
        internal static UnicodeRange[] UnicodeRange = new UnicodeRange[4096];

        /// <summary>
        /// The range a character is drawn from: the super/subscript and symbol blocks get their
        /// own font sizes.
        /// </summary>
        internal static UnicodeRange Of(char c)
        {
            if (c >= '\u2070' && c <= '\u209F') return nDocument.UnicodeRange.Aralik0;
            if (c >= '\u2200' && c <= '\u22FF') return nDocument.UnicodeRange.Aralik1;
            if (c >= '\u0370' && c <= '\u03FF') return nDocument.UnicodeRange.Aralik2;
            if (c >= '\u2190' && c <= '\u21FF') return nDocument.UnicodeRange.Aralik3;
            if (c >= '\uE000' && c <= '\uF8FF') return nDocument.UnicodeRange.PrivateUse;
            return nDocument.UnicodeRange.Basic;
        }
    }

    /// <summary>
    /// Font of another size (and style) made from a font.
    /// </summary>
    internal static class TextDrawLenC
    {
        internal struct SizedFont
        {
            internal Font Font;
        }
        internal static SizedFont ToNewSize(Font f, float Size, bool Pixel = true, FontStyle Style = FontStyle.Regular)
        {
            return new SizedFont { Font = new Font(f.FontFamily, Math.Max(Size, 0.1f), Style, Pixel ? GraphicsUnit.Pixel : GraphicsUnit.Point) };
        }
    }

    internal static class DrawOP
    {
        internal static float DotProduct(Vec2f a, Vec2f b) => a.X * b.X + a.Y * b.Y;
        /// <summary>
        /// Width of a character of the text against its height (narrow for digits).
        /// </summary>
        internal static float LengtMeter(string txt) => string.IsNullOrEmpty(txt) || txt.All(char.IsDigit) ? 0.55f : 0.6f;
        /// <summary>
        /// Removes point No of the chain and the points on either side that fall on it; each
        /// removal is written to Log.
        /// </summary>
        internal static void SilVeBitisikleriNVar11(List<Vec2f?> Pnts, int No, ref List<string> Log)
        {
            if (No < 0 || No >= Pnts.Count) return;
            Vec2f? p = Pnts[No];
            Pnts.RemoveAt(No);
            Log.Add("removed " + No);
            for (int i = Pnts.Count - 1; i >= 0; i--)
                if (Pnts[i].HasValue && p.HasValue && Math.Abs(Pnts[i].Value.X - p.Value.X) < 1e-6 && Math.Abs(Pnts[i].Value.Y - p.Value.Y) < 1e-6)
                {
                    Pnts.RemoveAt(i);
                    Log.Add("removed " + i);
                }
        }
    }

    internal enum Klktipi : byte
    {
        Normal = 0,
        Exponent = 1,
        Special = 2,
    }

    /// <summary>
    /// Finding an item in a list.
    /// </summary>
    internal static class Asgari2
    {
        /// <summary>
        /// The first item that Test takes, read as T, and its index.
        /// </summary>
        internal static bool TryFind<T>(IList<string> items, Func<string, bool> Test, out T Value, out int Index)
        {
            for (Index = 0; Index < items.Count; Index++)
                if (Test(items[Index]))
                {
                    Value = (T)Convert.ChangeType(items[Index], typeof(T));
                    return true;
                }
            Value = default;
            Index = -1;
            return false;
        }
    }

    /// <summary>
    /// Loop counter of Ty.
    /// </summary>
    internal struct TyC
    {
        internal int I;
    }

    internal static class Ty
    {
        internal static TyC ForBeg(Array a) => new TyC { I = 0 };
        internal static bool For(TyC c, int Length) => c.I < Length;
        internal static void ForInd(ref TyC c) => c.I++;
    }

    internal static class DocExt
    {
        /// <summary>
        /// Row r of the array.
        /// </summary>
        internal static string[] Row(this string[,] a, int r) => Enumerable.Range(0, a.GetLength(1)).Select(c => a[r, c]).ToArray();
        internal static T[] SubArray<T>(this T[] a, int Start, int Length)
        {
            T[] r = new T[Length];
            Array.Copy(a, Start, r, 0, Length);
            return r;
        }
        internal static void SwapValues<T>(this IList<T> l, int i, int j)
        {
            T t = l[i];
            l[i] = l[j];
            l[j] = t;
        }
        /// <summary>
        /// Adds the items; with Copy each array item is copied.
        /// </summary>
        internal static void AddArray<T>(this List<T> l, IEnumerable<T> items, bool Copy = false)
        {
            foreach (T t in items) l.Add(Copy && t is Array a ? (T)a.Clone() : t);
        }
        /// <summary>
        /// Fills the array from f(index, item) and returns it.
        /// </summary>
        internal static T[] Fill<T>(this T[] a, Func<int, T, T> f)
        {
            for (int i = 0; i < a.Length; i++) a[i] = f(i, a[i]);
            return a;
        }
        internal static bool TryAdd<K, V>(this Dictionary<K, V> d, K key, V value)
        {
            if (d.ContainsKey(key)) return false;
            d.Add(key, value);
            return true;
        }
        internal static bool BetweenInc(this ushort v, int Min, int Max) => v >= Min && v <= Max;
        /// <summary>
        /// R·(cos, sin) of the angle.
        /// </summary>
        internal static double[] KOORD(this double AngInRad, double R) => new[] { R * Math.Cos(AngInRad), R * Math.Sin(AngInRad) };
        /// <summary>
        /// The direction (X, Y) with its parts swapped: the turn of the zigzag corners.
        /// </summary>
        internal static double[] KOORD(this double X, double Y, double W) => new[] { Y, X };
        /// <summary>
        /// The cached size of the part, or a new one (true: it is to be worked out).
        /// </summary>
        internal static bool Renewal(this Dictionary<DocObject.EquationSystem.Assambly, DocObject.EquationSystem.Assambly.AssmSz> d, DocObject.EquationSystem.Assambly a, out DocObject.EquationSystem.Assambly.AssmSz siz)
        {
            if (d.TryGetValue(a, out siz)) return false;
            siz = new DocObject.EquationSystem.Assambly.AssmSz();
            d[a] = siz;
            return true;
        }
        /// <summary>
        /// Width of the text in this font on a page Width wide, in pixels.
        /// </summary>
        internal static float Size2D(this Font f, string s, float Width)
        {
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
                return Math.Min(Width, g.MeasureString(s ?? "", f).Width);
        }
        /// <summary>
        /// The colour number as text, as written into colour tags.
        /// </summary>
        internal static string NS(this byte b) => b.ToString();
    }
}
