/*
 * Four truss vertical dock sides, Top, Bottom, Left and Right; Top is 0.
 */
namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public enum TrussVerticalDock
    {
        Top,Bottom,Left,Right
    }
}
