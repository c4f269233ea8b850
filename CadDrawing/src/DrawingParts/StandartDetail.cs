/*
 * Two bolt enums, one with two directions and one for visibility; Dir1 and Visible are the
 * defaults.
 */
namespace CadDrawing.DrawingParts
{
    public enum BoltmaindimType { Dir1, Dir2 }
    public enum BoltVisibleType
    {
        Visible,
        Hidden
    }
}
