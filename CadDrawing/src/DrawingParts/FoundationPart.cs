/*
 * A drawn foundation that keeps all of Part's behaviour, except that it is never markable.
 */
using CadDrawing.EdgeResults;
using Drawing;
using Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    public class FoundationPart : Part
    {
        public FoundationPart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        public override bool Ismarkable()
        {
            return false;
        }
    }
}
