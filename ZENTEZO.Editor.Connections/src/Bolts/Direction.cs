/*
 * Defines a two-member enumeration; Dir1 defaults to 0 and Dir2 to 1.
 */
namespace ZENTEZO.Editor.Connections.Bolts
{
    public enum Direction
    {
        Dir1,
        Dir2,
    }
}
