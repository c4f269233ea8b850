using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// A frame member part. It overrides marking so that every instance reports itself as markable.
    /// </summary>
    public class FramePart : PartFrameBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        public override ZENTEZO.Structures.StructureElements.Frames.Frame FrameST
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
    }
}
