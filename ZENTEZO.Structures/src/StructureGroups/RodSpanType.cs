/*
 * OneSpan and TwoSpan alias Tekli and Çiftli (0 and 1), so either name compares equal.
 */
namespace ZENTEZO.Structures.StructureGroups
{
    public enum RodSpanType
    {
        Tekli,Çiftli
        , OneSpan = Tekli, TwoSpan = Çiftli
    }
}
