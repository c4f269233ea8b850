using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;

using WW.Math;

using CadDrawing.EdgeResults;

namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Dimensions the cut edges of a part on each side of its bound.
    /// </summary>
    public class PartCutSizeDimensioner : AutoDimenisonBase
    {
        private Part part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartCutSizeDimensioner(Part part) { }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The axes are valid only when this returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetPartDirections(out Vector3d xAxis, out Vector3d yAxis) { return true; }
        /// <summary>
        /// Sorts the cut edges into top, bottom, left and right sets relative to xAxis and yAxis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetCutEdges(Vector3d xAxis, Vector3d yAxis, out Edge[] topEdges, out Edge[] bottomEdges, out Edge[] leftEdges, out Edge[] rightEdges) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
        /// <summary>
        /// position picks the side of bound where the edges of that set are dimensioned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertCutSizeDimensions(Edge[] edges, CutSizePosition position, Vector3d xAxis, Vector3d yAxis, PartBound bound) { }
    }
}
