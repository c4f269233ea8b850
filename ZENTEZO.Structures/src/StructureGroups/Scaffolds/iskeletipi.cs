/*
 * Two-value scaffold enum: Flanşlı is 0 and Htipi is 1.
 */
namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public enum iskeletipi
    {
        Flanşlı, Htipi, 
    }
}
