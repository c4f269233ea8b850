/*
 * Enums for dimension kind, intersection side and dimension alignment; IntersectType ends with
 * None.
 */
namespace CadDrawing.CadEntities
{
    public enum DimensionType { DimensionAndReal, RealArrow }
    public enum IntersectType
    {
        Right, Left, Bottom, Top, None
    }
    public enum DimensionAlingType { Horizontal, Vertical, AlingLine }
}
