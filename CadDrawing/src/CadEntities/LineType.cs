/*
 * Six line style names; Hidden has value 0 and is the default, and Solid is 5.
 */
namespace CadDrawing.CadEntities
{
    public enum LineType
    {
        Hidden,
        Dots,
        Dashed,
        DashedDot,
        Center,
        Solid
    }
}
