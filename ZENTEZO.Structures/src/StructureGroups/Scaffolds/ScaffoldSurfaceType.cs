/*
 * Three scaffold surface choices numbered 0 to 2; Tabaka is 0.
 */
namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public enum ScaffoldSurfaceType
    {
        Tabaka, Ağ, Yok
    }
}
