using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    // Other names the callers use for RegionData's outline edges, bound and inversion.
    public partial class RegionData
    {
        /// <summary>
        /// Whether the region's inside is filled (a plate) rather than only outlined.
        /// </summary>
        public bool WebisFilled = true;

        /// <summary>
        /// A polygon region through the points (in order, closed back to the first), filled as
        /// webisfilled says.
        /// </summary>
        public RegionData(SectionDesigner.VariableSections.Vector3ds points, bool webisfilled)
            : this(CreatePolygonEdges(points.Select(p => new Vector2d(p.X, p.Y)).Concat(points.Take(1).Select(p => new Vector2d(p.X, p.Y))).ToArray(), 0))
        {
            WebisFilled = webisfilled;
        }

        /// <summary>
        /// Moves the region aling by the share çarpan of the offsets that bring region2 onto
        /// region1: deltaAlign the vertical one (tops for Top, bottoms for Bottom, the mean of both
        /// for Center) and align the horizontal one (left sides, right sides, or their mean).
        /// </summary>
        public static void AlignRegion(RegionData region1, RegionData region2, RegionData aling, double çarpan, AlingVertical alingv, AlingHorizontal alingh, out double deltaAlign, out double align)
        {
            SectionBound b1 = region1.CalculateBound(), b2 = region2.CalculateBound();
            switch (alingv)
            {
                case AlingVertical.Top: deltaAlign = b1.Ymax - b2.Ymax; break;
                case AlingVertical.Bottom: deltaAlign = b1.Ymin - b2.Ymin; break;
                default: deltaAlign = ((b1.Ymax - b2.Ymax) + (b1.Ymin - b2.Ymin)) / 2; break;
            }
            switch (alingh)
            {
                case AlingHorizontal.Left: align = b1.Xmin - b2.Xmin; break;
                case AlingHorizontal.Right: align = b1.Xmax - b2.Xmax; break;
                default: align = ((b1.Xmax - b2.Xmax) + (b1.Xmin - b2.Xmin)) / 2; break;
            }
            var shift = new Vector2d(align * çarpan, deltaAlign * çarpan);
            foreach (var edge in aling.PathEdges)
                edge.Translate(shift);
            if (aling.HoleEdges != null)
                foreach (var hole in aling.HoleEdges)
                    foreach (var edge in hole)
                        edge.Translate(shift);
        }

        /// <summary>
        /// The region's outline as one curve through its sampled points, placed like CreateSolidFace
        /// places them (origin + x·v1 + y·v2); null for a region without outline.
        /// </summary>
        public ZENTEZO.SolidL.Curves.Curves3dBase CreateSolidCurve(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale)
        {
            if (PathEdges == null || PathEdges.Length == 0)
                return null;
            return new ZENTEZO.SolidL.CurveBrep(calculatePathPoints().Select(item => origin + v1 * item.x + v2 * item.y).ToArray());
        }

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
