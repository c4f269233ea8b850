/*
 * Adds a plate's two sizes taken from its bound: the width above the drawing and the height at its
 * right, both placed at the subelementsdim level.
 */
using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;


namespace CadDrawing.AutoDimensions
{
    public class PlateMainSizeDimensioner : AutoDimenisonBase
    {
        private PlatePart part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlateMainSizeDimensioner(PlatePart part) { Part = part; }

        public PlatePart Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            // The plate's two sizes on the drawing: across above the drawing, up at its right.
            var b = part.PartBound;
            // A plate without a bound gets no dimensions.
            if (b == null)
                return;
            AddDimension(part, new[] { new Vector3d(b.Left, b.Top, 0), new Vector3d(b.Right, b.Top, 0) }, DimPosition.Top, DefaultValues.subelementsdim);
            // The height runs up the bound's right edge, from the bottom right corner to the top
            // right corner.
            AddDimension(part, new[] { new Vector3d(b.Right, b.Bottom, 0), new Vector3d(b.Right, b.Top, 0) }, DimPosition.Right, DefaultValues.subelementsdim);
        }
    }
}
