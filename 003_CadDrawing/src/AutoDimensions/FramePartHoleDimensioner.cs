using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;

using CadDrawing.DrawingParts;

namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Dimensions the bolt holes along a frame part, between a first and a second bound.
    /// </summary>
    public class FramePartHoleDimensioner : AutoDimenisonBase
    {
        private PartFrameBase framePart;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FramePartHoleDimensioner(PartFrameBase part) { }

        public PartFrameBase FramePart { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoltHolePart[] GetBoltHoleParts() { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
        /// <summary>
        /// verticalPosition chooses which side the hole chain goes on. firstBound and secondBound
        /// are the limits the hole positions are measured from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertHoleDimensions(BoltHolePart[] holeParts, BoundPositionVertical verticalPosition, Vector3d origin, Vector3d xAxis, Vector3d yAxis, PartBound firstBound, PartBound secondBound) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetHoleDimensionPoints(Vector3d origin, BoltHolePart[] holeParts, Vector3d xAxis, Vector3d yAxis, out Vector3d[] horizontalPoints, out Vector3d[] verticalPoints, BoundPositionHorizontal horizontalPosition, BoundPositionVertical verticalPosition) { }
        /// <summary>
        /// Returns an index into points for a point that matches on X when isX is true, and on Y
        /// otherwise. Holes that share a coordinate line up this way and are dimensioned only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindSameCoordinate(System.Collections.Generic.List<Vector3d> points, Vector3d point, bool isX) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetPartDirections(Part part, out Vector3d xAxis, out Vector3d yAxis) { return true; }
        /// <summary>
        /// Derives the hole axes from direction, and returns the outer bounds of the hole group as
        /// a pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetHoleBounds(BoltHolePart[] holeParts, Vector3d direction, out Vector3d xAxis, out Vector3d yAxis, out PartBound firstBound, out PartBound secondBound) { }
    }
}
