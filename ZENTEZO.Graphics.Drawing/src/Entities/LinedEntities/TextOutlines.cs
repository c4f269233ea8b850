using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities
{
    /// <summary>
    /// The glyph outlines of a text as line segments: Buffer holds x, y, z of each segment's two
    /// ends in turn.
    /// </summary>
    internal static class TextOutline
    {
        /// <summary>
        /// Segments of the outlines in the text's own plane, the baseline starting at (0, 0) and
        /// y pointing up; flatness is the largest distance a segment may leave the curve.
        /// </summary>
        internal static List<PointF> Segments(string text, FontFamily font, float size, float flatness, out System.Drawing.RectangleF bounds)
        {
            var segments = new List<PointF>();
            using (var path = new GraphicsPath())
            {
                path.AddString(text ?? "", font, (int)FontStyle.Regular, size, PointF.Empty, StringFormat.GenericTypographic);
                path.Flatten(new Matrix(1, 0, 0, -1, 0, 0), flatness);
                bounds = path.GetBounds();
                if (path.PointCount == 0) return segments;
                var points = path.PathPoints;
                var types = path.PathTypes;
                int start = 0;
                for (int i = 0; i < points.Length; i++)
                {
                    bool last = i == points.Length - 1 || (types[i + 1] & 0x7) == 0;
                    if (!last)
                    {
                        segments.Add(points[i]);
                        segments.Add(points[i + 1]);
                    }
                    else
                    {
                        if ((types[i] & 0x80) != 0 && i > start)
                        {
                            segments.Add(points[i]);
                            segments.Add(points[start]);
                        }
                        start = i + 1;
                    }
                }
            }
            return segments;
        }
    }

    /// <summary>
    /// A text laid flat in the XY plane at origin, turned by angle (degrees) around Z.
    /// </summary>
    public class Text2Three
    {
        public double[] Buffer;

        public Text2Three(string text, float size, Vector3f origin, float angle, Color color, int quality)
        {
            var segments = TextOutline.Segments(text, FontFamily.GenericSansSerif, size, size / Math.Max(quality, 1), out _);
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            Buffer = new double[segments.Count * 3];
            for (int i = 0; i < segments.Count; i++)
            {
                Buffer[3 * i] = origin.x + c * segments[i].X - s * segments[i].Y;
                Buffer[3 * i + 1] = origin.y + s * segments[i].X + c * segments[i].Y;
                Buffer[3 * i + 2] = origin.z;
            }
        }
    }

    /// <summary>
    /// A text in the plane through origin with the given normal, its baseline along basedir,
    /// placed by the alignment and ringed by an ellipse of elipsstep segments around its bounds.
    /// </summary>
    public class Text3DSurface
    {
        public double[] Buffer;

        public Text3DSurface(string text, float size, Vector3f origin, OpenTK.Vector3 normal, OpenTK.Vector3 basedir, int elipsstep, Color color, FontFamily font, HorizontalAling horaling, VerticalAling veraling)
        {
            var segments = TextOutline.Segments(text, font ?? FontFamily.GenericSansSerif, size, size / 50, out var bounds);
            float dx = horaling == HorizontalAling.Left ? -bounds.Left : horaling == HorizontalAling.Right ? -bounds.Right : -(bounds.Left + bounds.Right) / 2;
            float dy = veraling == VerticalAling.Top ? -bounds.Bottom : veraling == VerticalAling.Bottom ? -bounds.Top : -(bounds.Top + bounds.Bottom) / 2;
            for (int i = 0; i < segments.Count; i++)
                segments[i] = new PointF(segments[i].X + dx, segments[i].Y + dy);

            // The ellipse passes round the text's bounds with a margin of half the text size.
            float a = bounds.Width / 2 + size / 2, b = bounds.Height / 2 + size / 2;
            int steps = Math.Max(elipsstep, 3);
            for (int i = 0; i < steps; i++)
            {
                double t1 = 2 * Math.PI * i / steps, t2 = 2 * Math.PI * (i + 1) / steps;
                segments.Add(new PointF((float)(a * Math.Cos(t1)), (float)(b * Math.Sin(t1))));
                segments.Add(new PointF((float)(a * Math.Cos(t2)), (float)(b * Math.Sin(t2))));
            }

            var xaxis = OpenTK.Vector3.Normalize(basedir);
            var yaxis = OpenTK.Vector3.Normalize(OpenTK.Vector3.Cross(normal, basedir));
            Buffer = new double[segments.Count * 3];
            for (int i = 0; i < segments.Count; i++)
            {
                var p = xaxis * segments[i].X + yaxis * segments[i].Y;
                Buffer[3 * i] = origin.x + p.X;
                Buffer[3 * i + 1] = origin.y + p.Y;
                Buffer[3 * i + 2] = origin.z + p.Z;
            }
        }
    }
}
