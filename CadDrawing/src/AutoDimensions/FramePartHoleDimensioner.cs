/*
 * Dimensions the bolt holes cut in a frame. Insert gathers every hole part whose MainPart is the
 * frame and needs the frame's main directions. It then adds one chain along the frame's top,
 * running from its ends through each distinct hole x, and one chain at its left through each
 * distinct hole y. Hole centres come from the base HoleCenters, and repeated coordinates are
 * dropped before the chains are built.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;

using CadDrawing.DrawingParts;

namespace CadDrawing.AutoDimensions
{
    public class FramePartHoleDimensioner : AutoDimenisonBase
    {
        private PartFrameBase framePart;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FramePartHoleDimensioner(PartFrameBase part) { FramePart = part; }

        public PartFrameBase FramePart { [MethodImpl(MethodImplOptions.NoInlining)] get => framePart; [MethodImpl(MethodImplOptions.NoInlining)] set => framePart = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoltHolePart[] GetBoltHoleParts()
        {
            // Only hole parts on the frame's own drawing are searched, matched to the frame by
            // reference.
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<BoltHolePart>(framePart.ParentDrawing.drawingparts), h => h.MainPart == framePart));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            var holes = GetBoltHoleParts();
            // No holes, or a failed or zero-length main direction, means no dimensions.
            if (holes.Length == 0 || !TryGetPartDirections(framePart, out var xAxis, out var yAxis))
                return;
            // The frame's main x direction is normalised and a y axis is derived from the
            // drawing's front direction; the first bound is the frame's own bound.
            GetHoleBounds(holes, xAxis, out xAxis, out yAxis, out var first, out var second);
            InsertHoleDimensions(holes, BoundPositionVertical.Top, framePart.ParentDrawing.PlaneReferencePoint, xAxis, yAxis, first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertHoleDimensions(BoltHolePart[] holeParts, BoundPositionVertical verticalPosition, Vector3d origin, Vector3d xAxis, Vector3d yAxis, PartBound firstBound, PartBound secondBound)
        {
            // The holes along the frame, measured from the frame's ends (first bound) to the
            // holes' extent (second bound).
            GetHoleDimensionPoints(origin, holeParts, xAxis, yAxis, out var horizontal, out var vertical, BoundPositionHorizontal.Left, verticalPosition);
            // The frame's left and right ends are appended at the height of the hole points, so a
            // frame from 0 to 6000 with holes at x 150 and 5850 gives the chain 150, 5850, 0,
            // 6000; reading horizontal[0] needs at least one hole centre.
            var chain = new System.Collections.Generic.List<Vector3d>(horizontal) { new Vector3d(firstBound.Left, horizontal[0].y, 0), new Vector3d(firstBound.Right, horizontal[0].y, 0) };
            AddDimension(framePart, chain.ToArray(), verticalPosition == BoundPositionVertical.Top ? DimPosition.Top : DimPosition.Bottom, DefaultValues.boltholedim);
            AddDimension(framePart, vertical, DimPosition.Left, DefaultValues.boltholedim);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetHoleDimensionPoints(Vector3d origin, BoltHolePart[] holeParts, Vector3d xAxis, Vector3d yAxis, out Vector3d[] horizontalPoints, out Vector3d[] verticalPoints, BoundPositionHorizontal horizontalPosition, BoundPositionVertical verticalPosition)
        {
            var bound = framePart.PartBound;
            var h = new System.Collections.Generic.List<Vector3d>();
            var v = new System.Collections.Generic.List<Vector3d>();
            foreach (var holes in holeParts)
                foreach (var c in HoleCenters(holes))
                {
                    // A centre adds a horizontal point only when no collected x matches it within
                    // the tolerance 1 given to Helper.existsamecoord (a null answer becomes -1); y
                    // values are filtered the same way, so two holes in one column give one x but
                    // two y values.
                    if (FindSameCoordinate(h, c, true) < 0)
                        h.Add(new Vector3d(c.x, verticalPosition == BoundPositionVertical.Top ? bound.Top : bound.Bottom, 0));
                    if (FindSameCoordinate(v, c, false) < 0)
                        v.Add(new Vector3d(horizontalPosition == BoundPositionHorizontal.Left ? bound.Left : bound.Right, c.y, 0));
                }
            horizontalPoints = h.ToArray();
            verticalPoints = v.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindSameCoordinate(System.Collections.Generic.List<Vector3d> points, Vector3d point, bool isX)
        {
            return Helper.existsamecoord(points, isX ? point.x : point.y, isX, 1) ?? -1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetPartDirections(Part part, out Vector3d xAxis, out Vector3d yAxis)
        {
            var ok = part.CalculateMainDirection(out xAxis, out yAxis, out _);
            // True only when CalculateMainDirection succeeds and both axes have non-zero length.
            return ok && xAxis.LengthSquared > 0 && yAxis.LengthSquared > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetHoleBounds(BoltHolePart[] holeParts, Vector3d direction, out Vector3d xAxis, out Vector3d yAxis, out PartBound firstBound, out PartBound secondBound)
        {
            xAxis = direction.Normalize();
            // The y axis is the cross product of the front direction and the x axis, reversed and
            // normalised.
            yAxis = Vector3d.Cross(framePart.ParentDrawing.FrontDirection, xAxis).Normalize() * -1;
            firstBound = framePart.PartBound;
            var centers = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.SelectMany(holeParts, h => HoleCenters(h)));
            // The box around all hole centres of all hole parts; Enumerable.Min and Max need at
            // least one centre.
            secondBound = new PartBound { Left = System.Linq.Enumerable.Min(centers, c => c.x), Right = System.Linq.Enumerable.Max(centers, c => c.x), Bottom = System.Linq.Enumerable.Min(centers, c => c.y), Top = System.Linq.Enumerable.Max(centers, c => c.y) };
        }
    }
}
