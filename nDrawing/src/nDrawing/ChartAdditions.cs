using System.Drawing;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// Fonts of the charts made for reports: AciklamaFnt writes their notes.
    /// </summary>
    public static class Fonts
    {
        public static readonly Font AciklamaFnt = new Font("Arial", 8f);
    }

    /// <summary>
    /// Colours of the charts made for reports.
    /// </summary>
    public static class Colors
    {
        public static readonly Color Orange = Color.Orange;
    }

    /// <summary>
    /// Where a text sits against its point.
    /// </summary>
    public enum TextAlignment { TopCenter, MiddleRightDown, MiddleLeftUp, MiddleRightUp }

    /// <summary>
    /// Kind of a marked line: Center is a centre line, drawn dash-dot.
    /// </summary>
    public enum LineAlignment { Center }

    /// <summary>
    /// Place of a label: its alignment and a further shift in pixels.
    /// </summary>
    public class Alignment
    {
        public TextAlignment Text;
        public int DX, DY;

        public Alignment(TextAlignment Text, int DX, int DY)
        {
            this.Text = Text;
            this.DX = DX;
            this.DY = DY;
        }
    }

    public partial class Lines
    {
        /// <summary>
        /// Kind of line a chart's marked line is drawn with.
        /// </summary>
        public LineAlignment Alignment;

        public Lines(LineAlignment Alignment)
        {
            this.Alignment = Alignment;
        }
    }

    public partial class Text
    {
        /// <summary>
        /// A label with the text alone, not yet placed in a drawing.
        /// </summary>
        public Text(string s)
        {
            text = s;
        }
    }

    /// <summary>
    /// A drawing shown in 3D, in a box of the given size.
    /// </summary>
    public class View3D
    {
        public DrawingBase Drawing;
        public Vec3 Boyut;

        public View3D(DrawingBase Drawing, Vec3 Boyut)
        {
            this.Drawing = Drawing;
            this.Boyut = Boyut;
        }
    }

    public partial class DrawingBase
    {
        public View3D NewView3D(Vec3 Boyut) => new View3D(this, Boyut);
    }
}
