/*
 * Alignment and page order choices; an unset PageSortMode is Auto, value 0.
 */
namespace CadDrawing.DrawingPacking
{
    public enum SubAling
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Other,
        Main
    }
    /// <summary>
    /// Both alignment enums add Coord after their three positions.
    /// </summary>
    public enum AligmentHorizontal
    {
        Left,
        Center,
        Right,
        Coord
    }
    public enum AligmentVertical
    {
        Top,
        Center,
        Bottom,
        Coord
    }
    public enum PageSortMode { Auto, LeftToRight, TopToBottom }
}
