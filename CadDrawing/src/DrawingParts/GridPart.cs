using CadDrawing.HiddenLines;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// The grid lines shown in a drawing, drawn from the edges of the grid solid.
    /// </summary>
    public class GridPart : Part
    {
        public GridInfo[] Grids;

        public GridPart(EdgeResultsGroup result, DrawingBase parentdrawing, params GridInfo[] grids) : base(result, parentdrawing)
        {
            Grids = grids;
        }

        public override bool Ismarkable()
        {
            return false;
        }
    }
}
