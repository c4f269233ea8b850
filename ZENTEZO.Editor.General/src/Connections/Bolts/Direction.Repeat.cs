/*
 * Defines a two-valued direction choice for bolt connections.
 */
namespace ZENTEZO.Editor.Connections.Bolts
{
    public enum Direction
    {
        Dir1,
        Dir2
    }
}
