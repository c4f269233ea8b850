using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;


namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Places the overall size dimensions of a plate part.
    /// </summary>
    public class PlateMainSizeDimensioner : AutoDimenisonBase
    {
        private PlatePart part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlateMainSizeDimensioner(PlatePart part) { }

        public PlatePart Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
    }
}
