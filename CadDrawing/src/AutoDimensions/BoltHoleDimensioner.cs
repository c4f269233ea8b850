/*
 * Dimensions the bolt holes of one hole part against the part they are cut in. Insert first checks
 * that the hole part has a MainPart and at least one projected hole centre. It then adds chains of
 * the hole places along the main part's top and right edges, followed by the distances from the
 * main part's lower left corner to the leftmost and lowest holes. Hole centres come from the base
 * HoleCenters and bounds from the drawing's axes, and every dimension goes onto the hole part's
 * drawing through the base AddDimension.
 */
using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;


namespace CadDrawing.AutoDimensions
{
    public class BoltHoleDimensioner : AutoDimenisonBase
    {
        /// <summary>
        /// The hole part being dimensioned; its MainPart supplies the bound the holes are measured
        /// from.
        /// </summary>
        private BoltHolePart boltCutPart;
        /// <summary>
        /// The hole part's parent when that parent is an ILinearBoltAnchor, otherwise null.
        /// </summary>
        private ILinearBoltAnchor linearBoltAnchor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltHoleDimensioner(BoltHolePart part)
        {
            BoltCutPart = part;
            Linearboltanchor = part.HoleParent as ILinearBoltAnchor;
        }

        public BoltHolePart BoltCutPart { [MethodImpl(MethodImplOptions.NoInlining)] get => boltCutPart; [MethodImpl(MethodImplOptions.NoInlining)] set => boltCutPart = value; }
        public ILinearBoltAnchor Linearboltanchor { [MethodImpl(MethodImplOptions.NoInlining)] get => linearBoltAnchor; [MethodImpl(MethodImplOptions.NoInlining)] set => linearBoltAnchor = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            // Both checks guard the later steps: GetPartBound reads MainPart, and Enumerable.Min
            // in InsertEdgeDimensions throws on an empty sequence of centres.
            if (boltCutPart.MainPart == null || HoleCenters(boltCutPart).Length == 0)
                return;
            InsertHoleDimensions();
            InsertEdgeDimensions();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertHoleDimensions()
        {
            // The holes' places one after the other, above and at the right of the part.
            GetDimensionPoints(out var horizontal, out var vertical, BoundPositionHorizontal.Right, BoundPositionVertical.Top);
            AddDimension(boltCutPart, horizontal, DimPosition.Top, DefaultValues.boltholedim);
            AddDimension(boltCutPart, vertical, DimPosition.Right, DefaultValues.boltholedim);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertEdgeDimensions()
        {
            // From the part's left and bottom edges to the first holes.
            var bound = GetPartBound(boltCutPart.MainPart, out _, out _);
            var centers = HoleCenters(boltCutPart);
            // The leftmost and lowest centres are found separately, so they may come from two
            // different holes; centres (120, 300) and (400, 80) give minx 120 and miny 80.
            double minx = System.Linq.Enumerable.Min(centers, c => c.x), miny = System.Linq.Enumerable.Min(centers, c => c.y);
            AddDimension(boltCutPart, new[] { new Vector3d(bound.Left, bound.Bottom, 0), new Vector3d(minx, bound.Bottom, 0) }, DimPosition.Bottom, DefaultValues.Cutdim);
            AddDimension(boltCutPart, new[] { new Vector3d(bound.Left, bound.Bottom, 0), new Vector3d(bound.Left, miny, 0) }, DimPosition.Left, DefaultValues.Cutdim);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDimensionPoints(out Vector3d[] horizontalPoints, out Vector3d[] verticalPoints, BoundPositionHorizontal horizontalPosition, BoundPositionVertical verticalPosition)
        {
            var bound = GetPartBound(boltCutPart.MainPart, out _, out _);
            var centers = HoleCenters(boltCutPart);
            // Each hole centre is projected onto one edge of the main part's bound, keeping its
            // own x for the horizontal chain and its own y for the vertical one; holes sharing a
            // column or row give repeated points here.
            double y = verticalPosition == BoundPositionVertical.Top ? bound.Top : bound.Bottom;
            double x = horizontalPosition == BoundPositionHorizontal.Right ? bound.Right : bound.Left;
            horizontalPoints = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(centers, c => new Vector3d(c.x, y, 0)));
            verticalPoints = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(centers, c => new Vector3d(x, c.y, 0)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetPartDirections(Part part, out Vector3d xAxis, out Vector3d yAxis)
        {
            // Succeeds only when CalculateMainDirection reports success and neither axis has zero
            // length.
            var ok = part.CalculateMainDirection(out xAxis, out yAxis, out _);
            return ok && xAxis.LengthSquared > 0 && yAxis.LengthSquared > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartBound[] GetPartBounds(Part part, out Vector3d xAxis, out Vector3d yAxis)
        {
            // The part's bound and the bolt holes' bound, in the drawing's axes.
            var bound = GetPartBound(part, out xAxis, out yAxis);
            var centers = HoleCenters(boltCutPart);
            // The second bound is the box around all hole centres, so at least one centre is
            // needed.
            return new[] { bound, new PartBound { Left = System.Linq.Enumerable.Min(centers, c => c.x), Right = System.Linq.Enumerable.Max(centers, c => c.x), Bottom = System.Linq.Enumerable.Min(centers, c => c.y), Top = System.Linq.Enumerable.Max(centers, c => c.y) } };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartBound GetPartBound(Part part, out Vector3d xAxis, out Vector3d yAxis)
        {
            // The bound is taken in the drawing's right and up directions about its plane
            // reference point, not in the part's own main directions.
            xAxis = part.ParentDrawing.RightDirection;
            yAxis = part.ParentDrawing.UpDirection;
            return CreatePartBound(part, part.ParentDrawing.PlaneReferencePoint, xAxis, yAxis);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartBound CreatePartBound(Part part, Vector3d origin, Vector3d xAxis, Vector3d yAxis)
        {
            return new PartBound(part, origin, xAxis, yAxis);
        }
    }
}
