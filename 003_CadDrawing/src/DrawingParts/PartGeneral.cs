using CadDrawing.EdgeResults;
using Drawing.Entities.LinedEntities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Frames;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// A part with no type-specific behaviour beyond reporting itself as markable.
    /// </summary>
    public class PartGeneral : Part
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }
    }
}
