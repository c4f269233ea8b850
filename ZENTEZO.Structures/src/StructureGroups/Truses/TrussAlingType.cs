/*
 * Seven truss alignment choices, In through M3, numbered 0 to 6.
 */
namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public enum TrussAlingType
    {
        In,Middle,Out,Top,M1,M2,M3
    }
}
