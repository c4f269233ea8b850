using CadDrawing.DrawingParts;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using System.Runtime.CompilerServices;
using WW;


namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Dimensions the elements connected to a frame part.
    /// </summary>
    public class FrameConnectedElementDimensioner : AutoDimenisonBase
    {
        private PartFrameBase part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameConnectedElementDimensioner(PartFrameBase part) { }

        public PartFrameBase Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
    }
}
