using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    // Other names the callers use for RegionData's outline edges, bound and inversion.
    public partial class RegionData
    {
        public RegionEdgeBase[] Edge => PathEdges;

        /// <summary>
        /// The bound of the region's outline (see CalculateBound).
        /// </summary>
        public SectionBound BoundaryReal => CalculateBound();

        /// <summary>
        /// Width and height of the outline's bound.
        /// </summary>
        public void GetMinMax(out double width, out double height)
        {
            var bound = CalculateBound();
            width = bound.Width;
            height = bound.Height;
        }

        /// <summary>
        /// The sampled outline points.
        /// </summary>
        public Vector2d[] GetPoints()
        {
            return calculatePathPoints();
        }

        public void Invert()
        {
            InvertRegionData();
        }
    }
}
