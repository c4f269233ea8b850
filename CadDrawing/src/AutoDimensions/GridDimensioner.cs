/*
 * Dimensions the grid lines of a drawing. creategriddim sorts the grid's hidden-line edges into
 * lines running up and lines running across, drops any line at a coordinate already taken, and
 * places the line positions on the four sides of the bound of all parts. Insert then adds a
 * spacing chain on each side and, where there are more than two lines, the overall length below
 * and at the right, farther out.
 */
using System.Runtime.CompilerServices;
using CadDrawing.DrawingParts;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using CadDrawing.DrawingPages;



namespace CadDrawing.AutoDimensions
{
    public class GridDimensioner : AutoDimenisonBase
    {
        /// <summary>
        /// Tolerance in drawing millimetres, used both to decide that an edge runs straight up or
        /// across and to treat two lines as one.
        /// </summary>
        private static int toleranceexistsame = 4;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridDimensioner(GridPart part) { GridPart = part; }
        
        public GridPart GridPart { [MethodImpl(MethodImplOptions.NoInlining)] get => gridpart; [MethodImpl(MethodImplOptions.NoInlining)] set => gridpart = value; }
        GridPart gridpart;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            // The spacing of the grid lines on all four sides, and the overall lengths.
            var allbound = gridpart.ParentDrawing.CalculateAllPartBound();
            // With no part bound there is nothing to place the chains against.
            if (allbound == null)
                return;
            creategriddim(allbound, out var right, out var left, out var bottom, out var top);
            createframedata(right, allbound, DimPosition.Right);
            createframedata(left, allbound, DimPosition.Left);
            createframedata(bottom, allbound, DimPosition.Bottom);
            createframedata(top, allbound, DimPosition.Top);
            // The right and bottom point sets carry the across and up lines; they fill the
            // vertgrid and horgrid parameters.
            createfulllength(allbound, right, bottom);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int? existsamecoord(List<Vector3d> list, double coord, bool isx) { return Helper.existsamecoord(list, coord, isx, toleranceexistsame); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void creategriddim(PartBound allbound, out Vector3d[] vertpointsright, out Vector3d[] vertpointsleft, out Vector3d[] horpointsbottom, out Vector3d[] horpointstop)
        {
            // The grid lines running up the drawing are measured along the bottom and top; those
            // running across, along the left and right. Lines at one place count once.
            var vertical = new List<Vector3d>();
            var horizontal = new List<Vector3d>();
            foreach (var edge in gridpart.HiddenSurfResult.Edges)
            {
                // Edge ends are converted to drawing millimetres before the tolerance tests, so
                // the 4 is in those units.
                var a = new Vector3d(edge.P1.x, edge.P1.y, 0) * DrawingBase.ModelToMilimeter;
                var b = new Vector3d(edge.P2.x, edge.P2.y, 0) * DrawingBase.ModelToMilimeter;
                // An edge counts as running up when its ends differ by at most 4 in x, as with
                // ends at x 1000 and 1002; it is kept only if no stored line matches its x.
                if (System.Math.Abs(a.x - b.x) <= toleranceexistsame && existsamecoord(vertical, a.x, true) == null)
                    vertical.Add(a);
                else if (System.Math.Abs(a.y - b.y) <= toleranceexistsame && existsamecoord(horizontal, a.y, false) == null)
                    horizontal.Add(a);
            }
            Helper.SortListVector(vertical, vectorsorttype.ascx);
            Helper.SortListVector(horizontal, vectorsorttype.ascy);
            // Lines running up give x positions on the bottom and top edges of the bound; lines
            // running across give y positions on the left and right edges.
            horpointsbottom = vertical.ConvertAll(p => new Vector3d(p.x, allbound.Bottom, 0)).ToArray();
            horpointstop = vertical.ConvertAll(p => new Vector3d(p.x, allbound.Top, 0)).ToArray();
            vertpointsleft = horizontal.ConvertAll(p => new Vector3d(allbound.Left, p.y, 0)).ToArray();
            vertpointsright = horizontal.ConvertAll(p => new Vector3d(allbound.Right, p.y, 0)).ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void createfulllength(PartBound allbound, Vector3d[] vertgrid, Vector3d[] horgrid)
        {
            // From the first grid line to the last, outside the spacings.
            if (horgrid.Length > 2)
                AddDimension(gridpart, new[] { horgrid[0], horgrid[horgrid.Length - 1] }, DimPosition.Bottom, DefaultValues.GridStoryDim);
            // With two lines or fewer the overall length is skipped, since the single spacing
            // already shows it.
            if (vertgrid.Length > 2)
                AddDimension(gridpart, new[] { vertgrid[0], vertgrid[vertgrid.Length - 1] }, DimPosition.Right, DefaultValues.GridStoryDim);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void createframedata(Vector3d[] positions, PartBound allbound, DimPosition dimlocation)
        {
            // AddDimension returns without adding anything when a side has fewer than two
            // positions.
            AddDimension(gridpart, positions, dimlocation, DefaultValues.GridStoryDimInner);
        }
    }
}
