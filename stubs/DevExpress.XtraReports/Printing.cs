// Small stand-in for DevExpress XtraReports, written for this program: the printing values
// (padding, text alignment, borders), the millimetre dpi, and empty SVG image and object data
// source types.
namespace DevExpress.XtraPrinting
{
    /// <summary>Padding of a control, in units of which Dpi make an inch.</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
            Dpi = dpi;
        }

        internal int Left { get; }
        internal int Right { get; }
        internal int Top { get; }
        internal int Bottom { get; }
        internal float Dpi { get; }
    }

    public enum TextAlignment
    {
        MiddleLeft,
        BottomLeft
    }

    [System.Flags]
    public enum BorderSide
    {
        None = 0,
        Bottom = 1
    }

    public enum BorderDashStyle
    {
        Solid
    }
}

namespace DevExpress.Utils.Drawing
{
    public static class GraphicsDpi
    {
        /// <summary>Millimetres in an inch.</summary>
        public const float Millimeter = 25.4f;
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectDataSource
    {
    }
}
