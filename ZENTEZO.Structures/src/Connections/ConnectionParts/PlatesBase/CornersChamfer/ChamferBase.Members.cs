using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
    public abstract partial class ChamferBase
    {
        /// <summary>
        /// The point of the cut at parameter t between its start and end points (a straight cut;
        /// the other corner points are the cut's neighbours).
        /// </summary>
        public virtual Vector2d GetChamferPoint(Vector2d next, Vector2d corner, Vector2d start, Vector2d end, float t)
        {
            return start + (end - start) * t;
        }
    }

    /// <summary>
    /// Edges of a closed point chain.
    /// </summary>
    public static class PointExtensions2d
    {
        /// <summary>
        /// One straight edge per pair of neighbouring points, each with the given parameters.
        /// </summary>
        public static RegionEdgeBase[] CalculateEdges(Vector2d[] points, object edgeparameters)
        {
            return Enumerable.Range(0, points.Length - 1).Select(i => RegionEdgeBase.FromParamType(points[i], points[i + 1], edgeparameters)).ToArray();
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    public partial class CornerInfoNew
    {
        public ChamferBase chamfer => Chamfer;

        /// <summary>
        /// The cut runs from the next edge back to the previous one.
        /// </summary>
        public bool swaped { get; set; }

        /// <summary>
        /// Offsets of the cut's ends along and across the corner.
        /// </summary>
        public double ofset11 { get; set; }

        public double ofset21 { get; set; }
    }

    public partial class CornerInfo
    {
        public ChamferBase chamfer => Chamfer;

        public bool swaped { get; set; }

        public double ofset11 { get; set; }

        public double ofset21 { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// Checks and spreads a plate's corner cuts over its four corners.
    /// </summary>
    public static class ChamferBreaker
    {
        /// <summary>
        /// A cut is valid when its sizes are not negative.
        /// </summary>
        public static bool ChamferChacks(ChamferBase c1, ChamferBase c2)
        {
            return (c1 == null || (c1.d1 >= 0 && c1.d2 >= 0)) && (c2 == null || (c2.d1 >= 0 && c2.d2 >= 0));
        }

        /// <summary>
        /// The cut of each corner: the first cut at the first two corners, the second (or the
        /// first when none is given) at the other two.
        /// </summary>
        public static ChamferBase[] ChamferArrange(ChamferBase c1, ChamferBase c2)
        {
            return new[] { c1, c1, c2 ?? c1, c2 ?? c1 };
        }
    }
}
