using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CoreApi.Alingment;
using ZENTEZO.Graphics;
using RectangleF = System.Drawing.RectangleF;

namespace ZENTEZO.Structures.FrameSections
{
    // The dock and picture state that SectionContainer's image methods read.
    public partial class SectionContainer
    {
        /// <summary>
        /// Where the section sits on the frame axis, and how it is turned about it.
        /// </summary>
        public FrameHorizontalDock HorizontalDock { get; set; } = FrameHorizontalDock.Center;

        public FrameVerticalDock VerticalDock { get; set; } = FrameVerticalDock.Center;

        public FrameRotateDock RotateDock { get; set; } = FrameRotateDock.Center;

        /// <summary>
        /// Degrees the section is turned in its picture.
        /// </summary>
        public float RotationAngle { get; set; }

        /// <summary>
        /// While set, GetSectionImage hands back the last picture (_currentImage) without drawing.
        /// </summary>
        internal bool widtherrorcorrecting;

        /// <summary>
        /// The last picture (a BitmapSource), held as object so the class also loads where WPF is
        /// absent.
        /// </summary>
        internal object _currentImage;



        /// <summary>
        /// The place of a dock marker: on the circle of radius r about the origin, at angle degrees
        /// for Right (Left opposite), at angle degrees for TOP (BOTTOM opposite; callers pass angle +
        /// 90), the origin for the Center rotation dock.
        /// </summary>
        private DockMark ConvHP(FrameHorizontalDock dock, float angle, float r)
        {
            return DockMark.OnCircle(dock == FrameHorizontalDock.Left ? angle + 180 : angle, dock == FrameHorizontalDock.Center ? 0 : r);
        }

        private DockMark ConvHP(FrameVerticalDock dock, float angle, float r)
        {
            return DockMark.OnCircle(dock == FrameVerticalDock.Bottom ? angle + 180 : angle, dock == FrameVerticalDock.Center ? 0 : r);
        }

        private DockMark ConvHP(FrameRotateDock dock, float angle, float r)
        {
            return DockMark.OnCircle(angle, dock == FrameRotateDock.Center ? 0 : r);
        }

        /// <summary>
        /// A dock marker: its centre (as a Vector2d) and the square its dot fills (as a RectangleF).
        /// </summary>
        private struct DockMark
        {
            private const float size = 12;
            private double x, y;

            public static DockMark OnCircle(float angle, float r)
            {
                double a = angle * Math.PI / 180.0;
                return new DockMark { x = r * Math.Cos(a), y = r * Math.Sin(a) };
            }

            public static implicit operator Vector2d(DockMark m) => new Vector2d(m.x, m.y);

            public static implicit operator RectangleF(DockMark m) => new RectangleF((float)m.x - size / 2, (float)m.y - size / 2, size, size);
        }
    }

    /// <summary>
    /// Pens, brushes and flags the section pictures are drawn with, shared by every picture.
    /// </summary>
    public static class GlobalPresentationObjects
    {
        /// <summary>
        /// True while the dimension outline of a section picture is drawn.
        /// </summary>
        public static bool IsSectionPage;

        /// <summary>
        /// Scale a focused section's bound takes once its focus animation has run.
        /// </summary>
        public static float ImageScale = 1.2f;

        public static System.Drawing.Pen NormalPen = new System.Drawing.Pen(System.Drawing.Color.Black, 2);

        public static System.Drawing.Brush NormalBrush = new SolidBrush(System.Drawing.Color.SteelBlue);

        public static System.Drawing.Pen DashPen = new System.Drawing.Pen(System.Drawing.Color.DimGray, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };

        public static System.Drawing.Brush DashBrush = new SolidBrush(System.Drawing.Color.FromArgb(80, System.Drawing.Color.Gray));

        /// <summary>
        /// The dock shift of the last picture drawn.
        /// </summary>
        public static Vector2d DockCenter;
    }

    /// <summary>
    /// Size of the control the section pictures are shown in.
    /// </summary>
    public static class GeneralSettings
    {
        public static float ControlWidth = 900;

        public static float ControlHeight = 600;
    }

    /// <summary>
    /// Drawing helpers of the section pictures.
    /// </summary>
    public static class SectionImageExtensions
    {
        /// <summary>
        /// Scales the rectangle about the origin.
        /// </summary>
        public static void Scale(ref this RectangleF rect, float scale)
        {
            rect = new RectangleF(rect.X * scale, rect.Y * scale, rect.Width * scale, rect.Height * scale);
        }

        /// <summary>
        /// Moves the path (and so its bound) by dx, dy.
        /// </summary>
        public static void TranslateBounding(this GraphicsPath path, float dx, float dy)
        {
            using (var matrix = new System.Drawing.Drawing2D.Matrix())
            {
                matrix.Translate(dx, dy);
                path.Transform(matrix);
            }
        }

        /// <summary>
        /// Scales the path about the origin.
        /// </summary>
        public static void Scale(this GraphicsPath path, float sx, float sy)
        {
            using (var matrix = new System.Drawing.Drawing2D.Matrix())
            {
                matrix.Scale(sx, sy);
                path.Transform(matrix);
            }
        }

        /// <summary>
        /// An empty WPF bitmap of width x height pixels to copy a GDI+ picture into.
        /// </summary>
        public static WriteableBitmap GetInteropBitmap(this int width, int height)
        {
            return new WriteableBitmap(width, height, 96, 96, PixelFormats.Pbgra32, null);
        }

        /// <summary>
        /// Copies the GDI+ picture into the WPF bitmap (as much as fits).
        /// </summary>
        public static void DrawFrom(this WriteableBitmap target, Bitmap bmp)
        {
            int w = Math.Min(target.PixelWidth, bmp.Width), h = Math.Min(target.PixelHeight, bmp.Height);
            var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            try
            {
                target.WritePixels(new System.Windows.Int32Rect(0, 0, w, h), data.Scan0, data.Stride * h, data.Stride);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }
    }
}
