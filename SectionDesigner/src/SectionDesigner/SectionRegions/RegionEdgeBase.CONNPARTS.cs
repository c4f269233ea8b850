using ZENTEZO.Graphics;

namespace SectionDesigner.SectionRegions
{
    // Members the connection plates' chamfered outlines use.
    public abstract partial class RegionEdgeBase
    {
        /// <summary>
        /// The parameters of the outline the edge belongs to; edges cut from it keep them.
        /// </summary>
        public object EdgeParameters { get; set; }

        /// <summary>
        /// A straight edge between the points with the given parameters.
        /// </summary>
        public static RegionEdgeBase FromParamType(Vector2d start, Vector2d end, object edgeparameters)
        {
            return new RegionEdgeLine(start, end, 0) { EdgeParameters = edgeparameters };
        }
    }
}
