/*
 * Draws model objects that have no special kind: it keeps all of Part's behaviour and allows
 * marks.
 */
using CadDrawing.EdgeResults;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
namespace CadDrawing.DrawingParts
{
    public class PartGeneral : Part
    {
        public PartGeneral(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }
    }
}
