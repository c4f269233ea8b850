/*
 * Draws a model frame as a drawing part. Construction passes straight to PartFrameBase, and marks
 * are always allowed. FrameST casts the drawn model part to a Frame, so it is null when that part
 * is missing or is of another type.
 */
using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
namespace CadDrawing.DrawingParts
{
    public class FramePart : PartFrameBase
    {
        public FramePart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        public override ZENTEZO.Structures.StructureElements.Frames.Frame FrameST
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Drawingpart as ZENTEZO.Structures.StructureElements.Frames.Frame; }
        }
    }
}
