/*
 * Global tolerances held in mutable static fields, so any change affects every later reader.
 */
namespace ZENTEZO.SolidL;

public static class Tolerance
{
    public static double CurveCurveIntersection = 0.0001;
    
    public static double BooleanLoopEquals = 0.0006;
}
