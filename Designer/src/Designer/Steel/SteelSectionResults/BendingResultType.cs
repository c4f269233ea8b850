/*
 * Kinds of bending result, with NotCalculated as the zero default value.
 */
namespace Designer.Steel.SteelSectionResults
{
    public enum BendingResultType
    {
        NotCalculated = 0,
        Y = 1,
        CFY = 2,
        LTB = 3,
        FLB = 4,
        WBL = 5,
        TFY = 6,
        LLB = 7,
        LB = 8,
    }
}
