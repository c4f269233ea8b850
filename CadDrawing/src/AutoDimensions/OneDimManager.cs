/*
 * Names the four sides in two enums whose member orders differ: value 0 is Left in DimPosition but
 * Top in CutSizePosition.
 */
namespace CadDrawing.AutoDimensions
{
    public enum DimPosition
    {
        Left,
        Right,
        Bottom,
        Top
    }
    public enum CutSizePosition
    {
        Top,
        Bottom,
        Left,
        Right,

    }
}
