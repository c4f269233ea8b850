/*
 * Space truss dock choice, Top or Bottom; Top is 0.
 */
namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public enum SpaceTrussDock
    {
        Top,Bottom
    }
}
