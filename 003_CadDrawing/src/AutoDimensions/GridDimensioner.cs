using System.Runtime.CompilerServices;
using CadDrawing.DrawingParts;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using CadDrawing.DrawingPages;



namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Dimensions grid lines around the bound of all parts.
    /// </summary>
    public class GridDimensioner : AutoDimenisonBase
    {
        /// <summary>
        /// Two grid coordinates within this tolerance count as the same line. For example, 100 and
        /// 103 merge, while 100 and 105 stay separate.
        /// </summary>
        private static int toleranceexistsame = 4;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridDimensioner(GridPart part) { }
        
        public GridPart GridPart { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
        /// <summary>
        /// Returns the index of an existing entry in list at coord, on X when isx is true and on Y
        /// otherwise, or null when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int? existsamecoord(List<Vector3d> list, double coord, bool isx) { return null; }
        /// <summary>
        /// Produces a point chain for each of the four sides of allbound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void creategriddim(PartBound allbound, out Vector3d[] vertpointsright, out Vector3d[] vertpointsleft, out Vector3d[] horpointsbottom, out Vector3d[] horpointstop) { }
        /// <summary>
        /// Adds the overall length dimensions spanning the vertical and horizontal grids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void createfulllength(PartBound allbound, Vector3d[] vertgrid, Vector3d[] horgrid) { }
        /// <summary>
        /// Places the dimension chain for positions at the side of allbound given by dimlocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void createframedata(Vector3d[] positions, PartBound allbound, DimPosition dimlocation) { }
    }
}
