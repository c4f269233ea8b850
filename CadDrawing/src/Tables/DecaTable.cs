/*
 * Horizontal and vertical table alignment, each defaulting to its first member.
 */
namespace CadDrawing.Tables
{
    public enum TableAlingHorizontal
    {
        Left,
        Center,
        Right
    }
    public enum TableAlingVertical
    {
        Top,
        Center,
        Bottom
    }
}
