using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Binding;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // The preview pictures of the truss templates (TrussManager).
    public partial class Truss
    {
        /// <summary>
        /// The picture of the truss at the given width (half as high), kept in the given list under
        /// the truss's group name.
        /// </summary>
        public BitmapSource CreateImage(int width, in List<ObjePictureKey> images)
        {
            var image = CreateImage(width, width / 2);
            images.Add(new ObjePictureKey(GroupName, image) { truss = this });
            return image;
        }

        /// <summary>
        /// The truss's members drawn in its plane on a white picture of the given size. A template
        /// not yet laid is laid on a 10 m span first (in model units by LengthScale, mm when it has
        /// no structure).
        /// </summary>
        public BitmapSource CreateImage(int width, int height)
        {
            if (GetAllFrames().Length == 0)
                CreateTruss(Vector3d.ZeroVector, new Vector3d(10 / (Structure?.LengthScale ?? 0.001), 0, 0));
            var frames = GetAllFrames();
            var start = StartPoint;
            var dir = (EndPoint - StartPoint).Normalize();
            var up = TrussUpDirection(StartPoint, EndPoint);
            System.Windows.Point ToPlane(Vector3d p) => new System.Windows.Point((p - start).Dot(dir), (p - start).Dot(up));
            var points = frames.SelectMany(f => new[] { ToPlane(f.Start), ToPlane(f.End) }).ToArray();
            var visual = new DrawingVisual();
            using (var dc = visual.RenderOpen())
            {
                dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));
                if (points.Length > 0)
                {
                    double minx = points.Min(p => p.X), maxx = points.Max(p => p.X);
                    double miny = points.Min(p => p.Y), maxy = points.Max(p => p.Y);
                    double margin = 0.05 * width;
                    double scale = System.Math.Min((width - 2 * margin) / System.Math.Max(maxx - minx, 1e-9), (height - 2 * margin) / System.Math.Max(maxy - miny, 1e-9));
                    System.Windows.Point ToPicture(System.Windows.Point p) => new System.Windows.Point(margin + (p.X - minx) * scale, height - margin - (p.Y - miny) * scale);
                    var pen = new Pen(Brushes.Black, 1);
                    for (int i = 0; i + 1 < points.Length; i += 2)
                        dc.DrawLine(pen, ToPicture(points[i]), ToPicture(points[i + 1]));
                }
            }
            var bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }
    }
}
