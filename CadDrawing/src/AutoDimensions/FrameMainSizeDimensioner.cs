/*
 * Adds the frame's two overall sizes from its bound: the length as a horizontal dimension below
 * the drawing and the depth as a vertical one at the left, both at the mainsizeDin level.
 */
using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;

using WW.Math;


namespace CadDrawing.AutoDimensions
{
    public class FrameMainSizeDimensioner : AutoDimenisonBase
    {
        private PartFrameBase part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameMainSizeDimensioner(PartFrameBase part) { Part = part; }

        public PartFrameBase Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            // The frame's length below the drawing and its depth at its left end.
            var b = part.PartBound;
            // A frame without a bound gets no dimensions.
            if (b == null)
                return;
            AddDimension(part, new[] { new Vector3d(b.Left, b.Bottom, 0), new Vector3d(b.Right, b.Bottom, 0) }, DimPosition.Bottom, DefaultValues.mainsizeDin);
            // Both chains start at the bound's lower left corner.
            AddDimension(part, new[] { new Vector3d(b.Left, b.Bottom, 0), new Vector3d(b.Left, b.Top, 0) }, DimPosition.Left, DefaultValues.mainsizeDin);
        }
    }
}
