/*
 * Three stair handrail member kinds, numbered 0 to 2 in declared order.
 */
namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    public enum HandRailinType
    {
        KorkulukÜstBaşlık,Korkulukaraeleman,KorkulukDikme
    }
}
