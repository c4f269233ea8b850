/*
 * Space truss shape choice, TopBig or BottomBig; TopBig is 0.
 */
namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public enum SpaceTrussShape
    {
        TopBig,BottomBig
    }
}
