/*
 * Regions are axis-aligned screen rectangles that hold the objects touching them. ControlRegion<T>
 * fills a region by calling IsInside on each object. When a region holds too many, it splits into
 * a 2 by 2 grid and fills the sub-regions from its own list, so only leaves keep objects.
 * FindRegion walks down to the leaves by point or by segment. ControlRegionBase holds the
 * rectangle and the point, segment and triangle tests.
 */
using System.Collections;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.Regions
{
    public class ControlRegion<T> : ControlRegionBase where T : IRegionbject
    {
        /// <summary>
        /// Level below the first region, used against maxdepth.
        /// </summary>
        int regiondepth = 0;
        /// <summary>
        /// Set to null once the region is split.
        /// </summary>
        public List<T> RegionObjects = null;
        public ControlRegion<T>[] SubRegions = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssingEdges(ControlRegion<T>[] firstregions, IEnumerable<T> edges, int maxel, int maxdepth)
        {
            foreach (var region in firstregions)
            {
                // A region without sub-regions takes every object as given, with no IsInside test.
                if (region.SubRegions == null || region.SubRegions.Length == 0)
                    region.RegionObjects = new List<T>(edges);
                else
                    region.AssingEdges(edges, maxel, maxdepth, out edges);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public ControlRegion<T>[] AssingEdges(IEnumerable<T> edges, int maxel, int maxdepth, out IEnumerable<T> testedges)
        {
            // The objects in this region; a region with more than maxel of them is split in four,
            // down to maxdepth levels. The objects handed on are the ones given, for the next region.
            testedges = edges;
            AssingEdges_gg(edges);
            // Splits only when there are more than maxel objects, the depth is below maxdepth and
            // the rectangle is wider and taller than 1e-9.
            if (RegionObjects.Count > maxel && regiondepth < maxdepth && xmax - xmin > 1e-9 && ymax - ymin > 1e-9)
            {
                SubRegions = ControlRegionManager<T>.CreateRegion(xmax, xmin, ymax, ymin, 2);
                foreach (var sub in SubRegions)
                {
                    sub.regiondepth = regiondepth + 1;
                    // Sub-regions test only the parent's objects. An object on a shared border can
                    // land in several of them.
                    sub.AssingEdges(RegionObjects, maxel, maxdepth, out _);
                }
                RegionObjects = null;
            }
            return SubRegions;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public void AssingEdges_gg(IEnumerable<T> edges)
        {
            RegionObjects = new List<T>();
            foreach (var edge in edges)
                if (edge.IsInside(this))
                    RegionObjects.Add(edge);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegion<T> FindRegion(double x, double y)
        {
            if (SubRegions == null || SubRegions.Length == 0)
                return this;
            foreach (var sub in SubRegions)
                if (sub.PointIn(x, y))
                    return sub.FindRegion(x, y);
            // The point is in this region but in none of its sub-regions, so the region itself is
            // returned.
            return this;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegion<T>[] FindRegion(Vector2d p1, Vector2d p2)
        {
            // A segment that misses a region misses all of its sub-regions, so the walk stops
            // here.
            if (!IsSegmentIntersect(p1, p2))
                return new ControlRegion<T>[0];
            if (SubRegions == null || SubRegions.Length == 0)
                return new[] { this };
            var res = new List<ControlRegion<T>>();
            foreach (var sub in SubRegions)
                res.AddRange(sub.FindRegion(p1, p2));
            return res.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public static bool lineSegmentIntersection(double Ax, double Ay,
                                          double Bx, double By,
                                          double Cx, double Cy,
                                          double Dx, double Dy)
        {
            // Segments AB and CD cross or touch.
            double d1 = (Dx - Cx) * (Ay - Cy) - (Dy - Cy) * (Ax - Cx);
            // d1 and d2 tell which side of CD each end of AB lies on; d3 and d4 do the same for CD
            // against AB. Zero counts as touching.
            double d2 = (Dx - Cx) * (By - Cy) - (Dy - Cy) * (Bx - Cx);
            double d3 = (Bx - Ax) * (Cy - Ay) - (By - Ay) * (Cx - Ax);
            double d4 = (Bx - Ax) * (Dy - Ay) - (By - Ay) * (Dx - Ax);
            return d1 * d2 <= 0 && d3 * d4 <= 0;
        }
    }
    public abstract class ControlRegionBase
    {
        public double xmax, xmin, ymax, ymin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSegmentIntersect(Vector2d P1, Vector2d P2)
        {
            // An end inside means the segment touches the region, which also covers a segment
            // wholly inside. Otherwise it must cross one of the four sides.
            if (PointIn(P1.x, P1.y) || PointIn(P2.x, P2.y))
                return true;
            return ControlRegion<HiddenLines.EdgeH>.lineSegmentIntersection(P1.x, P1.y, P2.x, P2.y, xmin, ymin, xmax, ymin)
                || ControlRegion<HiddenLines.EdgeH>.lineSegmentIntersection(P1.x, P1.y, P2.x, P2.y, xmax, ymin, xmax, ymax)
                || ControlRegion<HiddenLines.EdgeH>.lineSegmentIntersection(P1.x, P1.y, P2.x, P2.y, xmax, ymax, xmin, ymax)
                || ControlRegion<HiddenLines.EdgeH>.lineSegmentIntersection(P1.x, P1.y, P2.x, P2.y, xmin, ymax, xmin, ymin);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTriangleItersect(Vector2d p1, Vector2d p2, Vector2d p3)
        {
            if (IsSegmentIntersect(p1, p2) || IsSegmentIntersect(p2, p3) || IsSegmentIntersect(p3, p1))
                return true;
            // The region lies wholly inside the triangle when its corner does.
            double d1 = (xmin - p2.x) * (p1.y - p2.y) - (p1.x - p2.x) * (ymin - p2.y);
            double d2 = (xmin - p3.x) * (p2.y - p3.y) - (p2.x - p3.x) * (ymin - p3.y);
            double d3 = (xmin - p1.x) * (p3.y - p1.y) - (p3.x - p1.x) * (ymin - p1.y);
            // The corner (xmin, ymin) is inside when all three signs agree, for either winding of
            // the triangle.
            return (d1 >= 0 && d2 >= 0 && d3 >= 0) || (d1 <= 0 && d2 <= 0 && d3 <= 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool PointIn(double x, double y)
        {
            // The rectangle's borders count as inside.
            return x >= xmin && x <= xmax && y >= ymin && y <= ymax;
        }
    }
}
