/*
 * Adds a general part's width as a horizontal dimension above the drawing and its height as a
 * vertical dimension at its right, both taken from the part's bound at the subelementsdim level;
 * Insert only calls creategeneral.
 */
using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;

namespace CadDrawing.AutoDimensions
{
    public class GeneralPartMainSizeDimensioner : AutoDimenisonBase
    {
        private Part part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralPartMainSizeDimensioner(Part part) { Part = part; }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { creategeneral(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void creategeneral()
        {
            // The part's width above the drawing and its height at its right.
            var b = part.PartBound;
            // A part without a bound gets no dimensions.
            if (b == null)
                return;
            AddDimension(part, new[] { new Vector3d(b.Left, b.Top, 0), new Vector3d(b.Right, b.Top, 0) }, DimPosition.Top, DefaultValues.subelementsdim);
            // The height runs up the bound's right edge, from the bottom right corner to the top
            // right corner.
            AddDimension(part, new[] { new Vector3d(b.Right, b.Bottom, 0), new Vector3d(b.Right, b.Top, 0) }, DimPosition.Right, DefaultValues.subelementsdim);
        }
    }
}
