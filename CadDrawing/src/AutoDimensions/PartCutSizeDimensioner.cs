/*
 * Dimensions the slanted visible edges of one part's hidden-line result against the sides of the
 * part's bound. Insert first requires a bound and usable main directions. GetCutEdges then sorts
 * the slanted edges into four sets by the side of the bound their midpoint faces.
 * InsertCutSizeDimensions turns each non-empty set into one chain on that side, made of both ends
 * of every edge projected onto the side plus a corner of the bound.
 */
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
        public PartCutSizeDimensioner(Part part) { this.part = part; }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The axes are valid only when this returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetPartDirections(out Vector3d xAxis, out Vector3d yAxis)
        {
            // Fails when the part reports no main direction or either axis has zero length; Insert
            // then adds nothing.
            var ok = part.CalculateMainDirection(out xAxis, out yAxis, out _);
            return ok && xAxis.LengthSquared > 0 && yAxis.LengthSquared > 0;
        }
        /// <summary>
        /// Sorts the cut edges into top, bottom, left and right sets relative to xAxis and yAxis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetCutEdges(Vector3d xAxis, Vector3d yAxis, out Edge[] topEdges, out Edge[] bottomEdges, out Edge[] leftEdges, out Edge[] rightEdges)
        {
            // The visible edges running slanted on the drawing (cuts), by the quarter of the part
            // their middle is in.
            var b = part.PartBound;
            var cuts = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(part.HiddenSurfResult.Edges, e =>
            {
                if (e.linetype != CadDrawing.HiddenLines.LineType.Visible) return false;
                var d = new Vector2d(e.P2.x - e.P1.x, e.P2.y - e.P1.y).Normalize();
                // Both direction components must exceed 0.05, so edges within about three degrees
                // of horizontal or vertical are left out.
                return System.Math.Abs(d.x) > 0.05 && System.Math.Abs(d.y) > 0.05;
            }));
            // The bound is in drawing millimetres and the edge points are not, so its centre is
            // divided by ModelToMilimeter into the edges' units.
            double cx = (b.Left + b.Right) / 2 / DrawingBase.ModelToMilimeter, cy = (b.Top + b.Bottom) / 2 / DrawingBase.ModelToMilimeter;
            var top = new System.Collections.Generic.List<Edge>(); var bottom = new System.Collections.Generic.List<Edge>();
            var left = new System.Collections.Generic.List<Edge>(); var right = new System.Collections.Generic.List<Edge>();
            foreach (var e in cuts)
            {
                double mx = (e.P1.x + e.P2.x) / 2 - cx, my = (e.P1.y + e.P2.y) / 2 - cy;
                // Comparing |my|/Height with |mx|/Width splits the bound along its diagonals. With
                // Width 200 and Height 100, offsets mx 60 and my 40 give 40*200=8000 ≥
                // 60*100=6000, so the edge goes to top.
                if (System.Math.Abs(my) * b.Width >= System.Math.Abs(mx) * b.Height) (my > 0 ? top : bottom).Add(e);
                else (mx > 0 ? right : left).Add(e);
            }
            topEdges = top.ToArray(); bottomEdges = bottom.ToArray(); leftEdges = left.ToArray(); rightEdges = right.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            if (part.PartBound == null || !TryGetPartDirections(out var xAxis, out var yAxis))
                return;
            GetCutEdges(xAxis, yAxis, out var top, out var bottom, out var left, out var right);
            // Each call returns at once for an empty set, so a side without cuts gets no chain.
            InsertCutSizeDimensions(top, CutSizePosition.Top, xAxis, yAxis, part.PartBound);
            InsertCutSizeDimensions(bottom, CutSizePosition.Bottom, xAxis, yAxis, part.PartBound);
            InsertCutSizeDimensions(left, CutSizePosition.Left, xAxis, yAxis, part.PartBound);
            InsertCutSizeDimensions(right, CutSizePosition.Right, xAxis, yAxis, part.PartBound);
        }
        /// <summary>
        /// position picks the side of bound where the edges of that set are dimensioned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertCutSizeDimensions(Edge[] edges, CutSizePosition position, Vector3d xAxis, Vector3d yAxis, PartBound bound)
        {
            // Each cut's extent along the side, from the bound's corner.
            if (edges.Length == 0)
                return;
            bool horizontal = position == CutSizePosition.Top || position == CutSizePosition.Bottom;
            var points = new System.Collections.Generic.List<Vector3d>();
            // Both ends of each edge are scaled to millimetres and moved onto the chosen side,
            // keeping only the coordinate along that side.
            foreach (var e in edges)
                foreach (var p in new[] { e.P1, e.P2 })
                    points.Add(horizontal ? new Vector3d(p.x * DrawingBase.ModelToMilimeter, position == CutSizePosition.Top ? bound.Top : bound.Bottom, 0)
                                          : new Vector3d(position == CutSizePosition.Right ? bound.Right : bound.Left, p.y * DrawingBase.ModelToMilimeter, 0));
            // points[0] exists because a non-empty set gives at least two points. The added point
            // is the bound's left end for top and bottom, or its bottom end for left and right,
            // and the cut extents are measured from it.
            points.Add(horizontal ? new Vector3d(bound.Left, points[0].y, 0) : new Vector3d(points[0].x, bound.Bottom, 0));
            var side = position == CutSizePosition.Top ? DimPosition.Top : position == CutSizePosition.Bottom ? DimPosition.Bottom : position == CutSizePosition.Left ? DimPosition.Left : DimPosition.Right;
            AddDimension(part, points.ToArray(), side, DefaultValues.Cutdim);
        }
    }
}
