
/*
 * Calculate takes the designer, a point result and four result structs by ref, but its body is
 * empty, so none of those structs change.
 */
using Designer.Steel.SteelSectionResults;

namespace Designer.Steel.AiscBases;

public class SteelCombineForces
{   

    // Methods ........................................................ Methods 
    #region    Methods

    public static void Calculate(SteelFrameDesigner container,
                                 SteelFramePointResult TestPoint,
                                 ref BendingResult bendtest,
                                 ref Compression comptest,
                                 ref Tension tensiontest,
                                 ref PMM pmm)
    { }

    #endregion Methods
}
