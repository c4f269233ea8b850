using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;

using WW.Math;


namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Places the overall size dimensions of a frame part.
    /// </summary>
    public class FrameMainSizeDimensioner : AutoDimenisonBase
    {
        private PartFrameBase part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameMainSizeDimensioner(PartFrameBase part) { }

        public PartFrameBase Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
    }
}
