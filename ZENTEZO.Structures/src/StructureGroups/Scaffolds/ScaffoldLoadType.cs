/*
 * Six scaffold load choices, running from Load1 = 0 up to Load6 = 5.
 */
namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public enum ScaffoldLoadType
    {
        Load1 = 0,
        Load2,
        Load3,
        Load4,
        Load5,
        Load6
    }
}
