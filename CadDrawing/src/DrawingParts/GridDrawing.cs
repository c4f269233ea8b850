/*
 * Grid type plus vertical and horizontal bound sides; Bottom and Left are the defaults.
 */
namespace CadDrawing.DrawingParts
{
    public enum GridType
    {
        Story,
        Grid
    }
    public enum BoundPositionVertical
    {
        Bottom,
        Top,
    }
    public enum BoundPositionHorizontal
    {
        Left,
        Right
    }
}
