/*
 * Two-value scaffold enum, Side (0) or Center (1).
 */
namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public enum iskeleelemanhizalama
    {
        Side,
        Center,
        
    }
}
