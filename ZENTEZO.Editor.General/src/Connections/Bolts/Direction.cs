/*
 * Two-valued direction for bolts: Dir1 is 0 and Dir2 is 1 by default numbering.
 */
namespace ZENTEZO.Editor.Connections.Bolts
{
    public enum Direction
    {
        Dir1,
        Dir2
    }
}
