using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Genel
{
    public partial class DialogBox
    {
        private Label texting;
        private TextBox textBox1;

        /// <summary>
        /// Picks the Turkish or the English text by the program's language.
        /// </summary>
        public static string QuavivelMetni(string Tr, string En)
        {
            return GnlSet.Quavivel == eQuavivel.TR ? Tr : En;
        }

        /// <summary>
        /// Sizes the message label to the text and gives the form width that holds it, never less
        /// than the designed width.
        /// </summary>
        private int GetWidth(string Yazi)
        {
            Size olcu = TextRenderer.MeasureText(Yazi ?? "", texting.Font);
            texting.Size = new Size(Math.Max(texting.Width, olcu.Width + 10), Math.Max(texting.Height, olcu.Height + 10));
            return Math.Max(Width, texting.Width + 2 * texting.Left + (Width - ClientSize.Width));
        }

        /// <summary>
        /// Form height that shows the message label and the given room under it.
        /// </summary>
        private int GetHeight(int AltBosluk)
        {
            return texting.Bottom + AltBosluk + (Height - ClientSize.Height);
        }

        /// <summary>
        /// Rounds the corners of the form's region when CutBackRegion is set.
        /// </summary>
        private void GetCutRegion()
        {
            if (!CutBackRegion) return;
            const int r = 16;
            using (var yol = new GraphicsPath())
            {
                yol.AddArc(0, 0, r, r, 180, 90);
                yol.AddArc(Width - r, 0, r, r, 270, 90);
                yol.AddArc(Width - r, Height - r, r, r, 0, 90);
                yol.AddArc(0, Height - r, r, r, 90, 90);
                yol.CloseFigure();
                Region = new Region(yol);
            }
        }
    }

    public static class UsDatum
    {
        /// <summary>
        /// Keeps the form at least large enough for a client area of the given size.
        /// </summary>
        public static void SetMinSize(Form f, int Genislik, int Yukseklik)
        {
            f.MinimumSize = new Size(Genislik + (f.Width - f.ClientSize.Width), Yukseklik + (f.Height - f.ClientSize.Height));
        }
    }

    /// <summary>
    /// The strip drawn under the text of a percentage dialog.
    /// </summary>
    public static class Image2
    {
        public static void Paint(Graphics g, Point Yer, Size Boyut)
        {
            if (Boyut.Width <= 0 || Boyut.Height <= 0) return;
            var alan = new Rectangle(Yer, Boyut);
            using (var fir = new LinearGradientBrush(alan, Color.SteelBlue, Color.LightSteelBlue, LinearGradientMode.Horizontal))
                g.FillRectangle(fir, alan);
            g.DrawRectangle(Pens.Gray, alan);
        }
    }

    public enum Animations { Arc, Circles }

    /// <summary>
    /// Frames of the loading animation.
    /// </summary>
    public static class Animation
    {
        /// <summary>
        /// Draws the frame for time Zaman (ms) in the strip at Yer with size Boyut; Hiz divides the
        /// time, so a larger value moves slower. Renk null draws in the highlight colour.
        /// </summary>
        public static void Paint(Graphics g, Point Yer, Size Boyut, int Zaman, Animations Tip, Color? Renk, int Hiz)
        {
            var renk = Renk ?? SystemColors.Highlight;
            int adim = Zaman / Math.Max(1, Hiz);
            int cap = Math.Max(2, Boyut.Height);
            g.FillRectangle(SystemBrushes.Control, Yer.X, Yer.Y, Boyut.Width, cap);
            using (var fir = new SolidBrush(renk))
            using (var kalem = new Pen(renk, 2))
            {
                if (Tip == Animations.Circles)
                {
                    int adet = Math.Max(1, Boyut.Width / (2 * cap));
                    int aktif = adim % adet;
                    for (int i = 0; i < adet; i++)
                    {
                        var daire = new Rectangle(Yer.X + i * 2 * cap, Yer.Y, cap, cap);
                        if (i == aktif) g.FillEllipse(fir, daire); else g.DrawEllipse(kalem, daire);
                    }
                }
                else
                {
                    var kare = new Rectangle(Yer.X + (Boyut.Width - cap) / 2, Yer.Y, cap, cap);
                    g.DrawArc(kalem, kare, adim * 10 % 360, 270);
                }
            }
        }
    }

    /// <summary>
    /// Small pictures of the dialogs, drawn on demand.
    /// </summary>
    public static class DialogImages
    {
        public static Image Kagit()
        {
            var b = new Bitmap(24, 24);
            using (var g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.White, 4, 1, 16, 22);
                g.DrawRectangle(Pens.Gray, 4, 1, 16, 22);
                for (int y = 5; y < 21; y += 4) g.DrawLine(Pens.DarkGray, 7, y, 17, y);
            }
            return b;
        }

        public static Image OK24x24()
        {
            var b = new Bitmap(24, 24);
            using (var g = Graphics.FromImage(b))
            using (var p = new Pen(Color.Green, 3))
                g.DrawLines(p, new[] { new Point(4, 12), new Point(10, 18), new Point(20, 5) });
            return b;
        }

        public static Image Canc24x24()
        {
            var b = new Bitmap(24, 24);
            using (var g = Graphics.FromImage(b))
            using (var p = new Pen(Color.Red, 3))
            {
                g.DrawLine(p, 5, 5, 19, 19);
                g.DrawLine(p, 19, 5, 5, 19);
            }
            return b;
        }

        public static Image Exclam24x24()
        {
            var b = new Bitmap(24, 24);
            using (var g = Graphics.FromImage(b))
            {
                g.FillPolygon(Brushes.Gold, new[] { new Point(12, 1), new Point(23, 22), new Point(1, 22) });
                g.FillRectangle(Brushes.Black, 11, 8, 3, 8);
                g.FillRectangle(Brushes.Black, 11, 18, 3, 3);
            }
            return b;
        }
    }
}
