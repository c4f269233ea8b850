// Stand-in for the WW.Cad DXF library: writes a DxfModel as a plain ASCII DXF file (header,
// tables of line types, layers and text styles, blocks, entities), which CAD programs open; for
// AutoCAD 2000 (a model's default) the entities carry handles and their subclass markers, and 2D
// polylines are LWPOLYLINEs.
// Characters beyond ASCII are written as \U+XXXX.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics;

namespace WW.Cad.IO
{
    public class DxfWriter
    {
        readonly TextWriter w;
        readonly List<DxfBlock> dimensionBlocks = new List<DxfBlock>();
        readonly Dictionary<DxfDimension, DxfBlock> blockOfDimension = new Dictionary<DxfDimension, DxfBlock>();
        readonly bool r2000;
        int handle;

        DxfWriter(TextWriter writer, DxfVersion version)
        {
            w = writer;
            r2000 = version == DxfVersion.Dxf15;
        }

        public static void Write(string path, DxfModel model)
        {
            using (var writer = new StreamWriter(path, false, Encoding.ASCII))
                Write(writer, model);
        }

        public static void Write(TextWriter writer, DxfModel model)
        {
            var dxf = new DxfWriter(writer, model.Version);
            // Dimensions are drawn into anonymous blocks first, so that the BLOCKS section holds them.
            var entities = model.Entities.Concat(model.Blocks.SelectMany(b => b.Entities)).ToList();
            foreach (var dim in entities.OfType<DxfDimension>())
            {
                var block = CreateDimensionBlock(dim, "*D" + (dxf.dimensionBlocks.Count + 1));
                dxf.dimensionBlocks.Add(block);
                dxf.blockOfDimension[dim] = block;
            }

            var layers = new List<DxfLayer>(model.Layers);
            foreach (var e in entities)
                if (e.Layer != null && !layers.Contains(e.Layer))
                    layers.Add(e.Layer);
            var lineTypes = new List<DxfLineType>(model.LineTypes);
            foreach (var l in layers)
                if (l.LineType != null && !lineTypes.Contains(l.LineType))
                    lineTypes.Add(l.LineType);
            var styles = new List<DxfTextStyle>(model.TextStyles);
            foreach (var t in entities.OfType<DxfText>())
                if (t.Style != null && !styles.Contains(t.Style))
                    styles.Add(t.Style);

            dxf.Pair(0, "SECTION"); dxf.Pair(2, "HEADER");
            // Any version other than Dxf15 is written here as an R12 (AC1009) file, and r2000 is
            // then false, so it has no handles, no subclass markers and no LWPOLYLINEs. The
            // library writes the version the model names.
            dxf.Pair(9, "$ACADVER"); dxf.Pair(1, model.Version == DxfVersion.Dxf15 ? "AC1015" : "AC1009");
            dxf.Pair(9, "$INSBASE"); dxf.Point(0, Vector3d.Zero);
            dxf.Pair(0, "ENDSEC");

            dxf.Pair(0, "SECTION"); dxf.Pair(2, "TABLES");
            dxf.Pair(0, "TABLE"); dxf.Pair(2, "LTYPE"); dxf.Pair(70, lineTypes.Count + 1);
            dxf.Pair(0, "LTYPE"); dxf.Pair(2, "CONTINUOUS"); dxf.Pair(70, 0); dxf.Pair(3, "Solid line");
            dxf.Pair(72, 65); dxf.Pair(73, 0); dxf.Pair(40, 0.0);
            foreach (var lt in lineTypes)
            {
                var elements = lt.Elements ?? new double[0];
                dxf.Pair(0, "LTYPE"); dxf.Pair(2, Name(lt.Name)); dxf.Pair(70, 0); dxf.Pair(3, lt.Name);
                dxf.Pair(72, 65); dxf.Pair(73, elements.Length); dxf.Pair(40, elements.Sum(System.Math.Abs));
                foreach (var e in elements)
                    dxf.Pair(49, e);
            }
            dxf.Pair(0, "ENDTAB");
            dxf.Pair(0, "TABLE"); dxf.Pair(2, "LAYER"); dxf.Pair(70, layers.Count + 1);
            dxf.Layer("0", 7, null);
            foreach (var l in layers.Where(l => l.Name != "0"))
                dxf.Layer(l.Name, ColorIndex(l.Color), l.LineType);
            dxf.Pair(0, "ENDTAB");
            dxf.Pair(0, "TABLE"); dxf.Pair(2, "STYLE"); dxf.Pair(70, styles.Count + 1);
            dxf.Style("STANDARD", "txt");
            foreach (var s in styles)
                dxf.Style(s.Name, s.FontFileName);
            dxf.Pair(0, "ENDTAB");
            dxf.Pair(0, "ENDSEC");

            dxf.Pair(0, "SECTION"); dxf.Pair(2, "BLOCKS");
            foreach (var b in model.Blocks.Concat(dxf.dimensionBlocks))
            {
                dxf.Pair(0, "BLOCK"); dxf.Subclass("AcDbEntity"); dxf.Pair(8, "0"); dxf.Subclass("AcDbBlockBegin"); dxf.Pair(2, Name(b.Name));
                dxf.Pair(70, b.Name.StartsWith("*") ? 1 : 0); dxf.Point(0, b.BasePoint); dxf.Pair(3, Name(b.Name));
                foreach (var e in b.Entities)
                    dxf.Entity(e);
                dxf.Pair(0, "ENDBLK"); dxf.Subclass("AcDbEntity"); dxf.Pair(8, "0"); dxf.Subclass("AcDbBlockEnd");
            }
            dxf.Pair(0, "ENDSEC");

            dxf.Pair(0, "SECTION"); dxf.Pair(2, "ENTITIES");
            foreach (var e in model.Entities)
                dxf.Entity(e);
            dxf.Pair(0, "ENDSEC");
            dxf.Pair(0, "EOF");
        }

        void Layer(string name, int color, DxfLineType lineType)
        {
            Pair(0, "LAYER"); Pair(2, Name(name)); Pair(70, 0); Pair(62, color);
            Pair(6, lineType == null ? "CONTINUOUS" : Name(lineType.Name));
        }

        void Style(string name, string font)
        {
            Pair(0, "STYLE"); Pair(2, Name(name)); Pair(70, 0); Pair(40, 0.0); Pair(41, 1.0); Pair(50, 0.0);
            Pair(71, 0); Pair(42, 2.5); Pair(3, font ?? "txt"); Pair(4, "");
        }

        void Entity(DxfEntity e)
        {
            switch (e)
            {
                case DxfLine l:
                    Head("LINE", e, "AcDbLine"); Point(0, l.Start); Point(1, l.End);
                    break;
                case DxfPoint p:
                    Head("POINT", e, "AcDbPoint"); Point(0, p.Center);
                    break;
                case DxfCircle c:
                    Head("CIRCLE", e, "AcDbCircle"); Point(0, c.Center); Pair(40, c.Radius);
                    break;
                case DxfArc a:
                    Head("ARC", e, "AcDbCircle"); Point(0, a.Center); Pair(40, a.Radius);
                    Subclass("AcDbArc"); Pair(50, Degrees(a.StartAngle)); Pair(51, Degrees(a.EndAngle));
                    break;
                case DxfPolyline pl:
                    Polyline(e, pl.Closed, true, (pl.Vertices ?? new Vertex[0]).Select(v => v.Position));
                    break;
                case DxfPolyline2D p2 when r2000:
                    Head("LWPOLYLINE", e, "AcDbPolyline"); Pair(90, (p2.Vertices ?? new Vector2d[0]).Length); Pair(70, p2.Closed ? 1 : 0);
                    foreach (var corner in p2.Vertices ?? new Vector2d[0])
                    {
                        Pair(10, corner.x); Pair(20, corner.y);
                    }
                    break;
                case DxfPolyline2D p2:
                    Polyline(e, p2.Closed, false, (p2.Vertices ?? new Vector2d[0]).Select(v => new Vector3d(v.x, v.y, 0)));
                    break;
                case DxfText t:
                    Head("TEXT", e, "AcDbText"); Point(0, t.AlignmentPoint); Pair(40, t.Height); Pair(1, t.Text ?? "");
                    Pair(50, Degrees(t.Rotation));
                    if (t.Style != null)
                        Pair(7, Name(t.Style.Name));
                    int h = t.HorizontalAlignment == WW.Drawing.HorizontalAlignmentStyle.Center ? 1 : t.HorizontalAlignment == WW.Drawing.HorizontalAlignmentStyle.Right ? 2 : 0;
                    int v = t.VerticalAlignment == WW.Drawing.VerticalAlignmentStyle.Middle ? 2 : 0;
                    if (h != 0 || v != 0)
                    {
                        Pair(72, h); Point(1, t.AlignmentPoint); Subclass("AcDbText"); Pair(73, v);
                    }
                    break;
                case DxfInsert i:
                    Head("INSERT", e, "AcDbBlockReference"); Pair(2, Name(i.Block.Name)); Point(0, i.InsertionPoint);
                    Pair(41, i.ScaleFactor.x); Pair(42, i.ScaleFactor.y); Pair(43, i.ScaleFactor.z);
                    Pair(50, Degrees(i.Rotation));
                    break;
                case DxfDimension d:
                    Head("DIMENSION", e, "AcDbDimension"); Pair(2, blockOfDimension[d].Name); Point(0, DimensionLinePoint(d, out var text, out _));
                    Point(1, text); Pair(70, d.Rotation == null ? 1 : 0);
                    if (d.Text != null)
                        Pair(1, d.Text);
                    Subclass("AcDbAlignedDimension"); Point(3, d.ExtensionLine1StartPoint); Point(4, d.ExtensionLine2StartPoint);
                    if (d.Rotation != null)
                    {
                        Pair(50, Degrees(d.Rotation.Value)); Subclass("AcDbRotatedDimension");
                    }
                    break;
            }
        }

        void Polyline(DxfEntity e, bool closed, bool is3d, IEnumerable<Vector3d> points)
        {
            Head("POLYLINE", e, is3d ? "AcDb3dPolyline" : "AcDb2dPolyline"); Pair(66, 1); Point(0, Vector3d.Zero); Pair(70, (closed ? 1 : 0) | (is3d ? 8 : 0));
            foreach (var p in points)
            {
                Head("VERTEX", e, "AcDbVertex", is3d ? "AcDb3dPolylineVertex" : "AcDb2dVertex"); Point(0, p); Pair(70, is3d ? 32 : 0);
            }
            Head("SEQEND", e);
        }

        /// <summary>
        /// The point on the dimension line in line with the second extension point, the text
        /// middle point and the measured direction.
        /// </summary>
        static Vector3d DimensionLinePoint(DxfDimension d, out Vector3d textPoint, out Vector3d dir)
        {
            Vector3d p1 = d.ExtensionLine1StartPoint, p2 = d.ExtensionLine2StartPoint;
            dir = d.Rotation == null ? p2 - p1 : new Vector3d(System.Math.Cos(d.Rotation.Value), System.Math.Sin(d.Rotation.Value), 0);
            dir = dir.LengthSquared == 0 ? Vector3d.XAxis : dir.Normalize();
            var loc = d.DimensionLineLocation;
            var a = loc + dir * (p1 - loc).Dot(dir);
            var b = loc + dir * (p2 - loc).Dot(dir);
            var normal = new Vector3d(-dir.y, dir.x, 0);
            textPoint = (a + b) * 0.5 + normal * (d.TextHeight * (normal.Dot(loc - p1) < 0 ? -1 : 1));
            return b;
        }

        /// <summary>The lines, ticks and text that show a dimension, in an anonymous block.</summary>
        static DxfBlock CreateDimensionBlock(DxfDimension d, string name)
        {
            var block = new DxfBlock(name);
            Vector3d p1 = d.ExtensionLine1StartPoint, p2 = d.ExtensionLine2StartPoint;
            var b = DimensionLinePoint(d, out var textPoint, out var dir);
            var a = b - dir * (p2 - p1).Dot(dir);
            var tick = (dir + new Vector3d(-dir.y, dir.x, 0)) * (d.ArrowSize / 2);
            var entities = new DxfEntity[]
            {
                new DxfLine(a, b), new DxfLine(p1, a), new DxfLine(p2, b),
                new DxfLine(a - tick, a + tick), new DxfLine(b - tick, b + tick),
                new DxfText(d.Text ?? System.Math.Abs((p2 - p1).Dot(dir)).ToString("0.##", CultureInfo.InvariantCulture), textPoint, d.TextHeight)
                {
                    Rotation = System.Math.Atan2(dir.y, dir.x),
                    HorizontalAlignment = WW.Drawing.HorizontalAlignmentStyle.Center,
                    VerticalAlignment = WW.Drawing.VerticalAlignmentStyle.Middle
                }
            };
            foreach (var e in entities)
            {
                e.Layer = d.Layer;
                e.Color = d.Color;
                block.Entities.Add(e);
            }
            return block;
        }

        /// <summary>
        /// An entity's type, handle and common groups, then the markers of its own subclasses:
        /// AutoCAD 2000's readers take each group under its subclass marker.
        /// </summary>
        void Head(string type, DxfEntity e, params string[] subclasses)
        {
            Pair(0, type);
            if (r2000)
                Pair(5, (++handle).ToString("X"));
            Subclass("AcDbEntity");
            Pair(8, e.Layer == null ? "0" : Name(e.Layer.Name));
            if (e.Color != null)
                Pair(62, ColorIndex(e.Color.Value));
            Subclass(subclasses);
        }

        void Subclass(params string[] names)
        {
            if (r2000)
                foreach (var name in names)
                    Pair(100, name);
        }

        void Point(int index, Vector3d p)
        {
            Pair(10 + index, p.x); Pair(20 + index, p.y); Pair(30 + index, p.z);
        }

        void Pair(int code, double value)
        {
            Pair(code, value.ToString("0.0#########", CultureInfo.InvariantCulture));
        }

        void Pair(int code, int value)
        {
            Pair(code, value.ToString(CultureInfo.InvariantCulture));
        }

        void Pair(int code, string value)
        {
            w.Write(code.ToString().PadLeft(3));
            w.Write("\r\n");
            var sb = new StringBuilder();
            foreach (var ch in value)
                sb.Append(ch < 128 ? ch.ToString() : "\\U+" + ((int)ch).ToString("X4"));
            w.Write(sb.ToString());
            w.Write("\r\n");
        }

        /// <summary>A table name with the characters a name may not hold (spaces, punctuation) as '_'.</summary>
        static string Name(string name)
        {
            return new string((name ?? "").Select(c => char.IsLetterOrDigit(c) || c == '$' || c == '-' || c == '_' || c == '*' ? c : '_').ToArray());
        }

        static double Degrees(double radians)
        {
            return radians * 180 / System.Math.PI;
        }

        /// <summary>The nearest of the AutoCAD standard colours 1 to 9 (7 is white or black).</summary>
        static int ColorIndex(Color color)
        {
            if (color.Argb == 0)
                return 7;
            var c = System.Drawing.Color.FromArgb(color.Argb);
            int[][] aci =
            {
                new[] { 1, 255, 0, 0 }, new[] { 2, 255, 255, 0 }, new[] { 3, 0, 255, 0 }, new[] { 4, 0, 255, 255 },
                new[] { 5, 0, 0, 255 }, new[] { 6, 255, 0, 255 }, new[] { 7, 255, 255, 255 }, new[] { 8, 128, 128, 128 },
                new[] { 9, 192, 192, 192 }, new[] { 7, 0, 0, 0 }
            };
            return aci.OrderBy(a => System.Math.Pow(a[1] - c.R, 2) + System.Math.Pow(a[2] - c.G, 2) + System.Math.Pow(a[3] - c.B, 2)).First()[0];
        }
    }
}
