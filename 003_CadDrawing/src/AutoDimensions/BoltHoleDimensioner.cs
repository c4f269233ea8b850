using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;


namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Dimensions the holes of one BoltHolePart and their distances to the part edges, using the
    /// part's own axes.
    /// </summary>
    public class BoltHoleDimensioner : AutoDimenisonBase
    {
        private BoltHolePart boltCutPart;
        private ILinearBoltAnchor linearBoltAnchor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltHoleDimensioner(BoltHolePart part) { }

        public BoltHolePart BoltCutPart { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ILinearBoltAnchor Linearboltanchor { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertHoleDimensions() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertEdgeDimensions() { }
        /// <summary>
        /// The horizontal and vertical point sets are produced for the given bound sides, so each
        /// side gets its own chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDimensionPoints(out Vector3d[] horizontalPoints, out Vector3d[] verticalPoints, BoundPositionHorizontal horizontalPosition, BoundPositionVertical verticalPosition) { }
        /// <summary>
        /// When this returns false the part has no usable axes and the xAxis and yAxis outputs
        /// should not be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetPartDirections(Part part, out Vector3d xAxis, out Vector3d yAxis) { return true; }
        /// <summary>
        /// Plural form of GetPartBound. Both return the axes that were used to build the bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartBound[] GetPartBounds(Part part, out Vector3d xAxis, out Vector3d yAxis) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartBound GetPartBound(Part part, out Vector3d xAxis, out Vector3d yAxis) { return null; }
        /// <summary>
        /// Builds a bound in the local frame given by origin, xAxis and yAxis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartBound CreatePartBound(Part part, Vector3d origin, Vector3d xAxis, Vector3d yAxis) { return null; }
    }
}
