/*
 * Indexes objects that have screen bounds so that a point or segment query only sees objects near
 * it. The constructor takes the objects' overall bounds. Calculate builds a one-cell grid over
 * them, hands the objects to ControlRegion.AssingEdges, and keeps the leaf regions that hold
 * objects. The FindRegion queries walk mainregions, so Calculate must run before them.
 */
using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using CadDrawing.HiddenLines;

namespace CadDrawing.Regions
{
    public class ControlRegionManager<T> where T : IRegionbject
    {
        T[] Edges = null;
        /// <summary>
        /// These stay 0 for an empty object array.
        /// </summary>
        double xmin = 0, xmax = 0, ymin = 0, ymax = 0;
        bool IsMUltiThread = false;
        public ControlRegion<T>[] mainregions = null, Regions_ElementContain;
        int maxelcount = 100;
        public int maxdepth = 100;

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegionManager(T[] testobjects)
        {
            Edges = testobjects;
            if (Edges.Length > 0)
            {
                xmin = Edges.Min(e => e.minx); xmax = Edges.Max(e => e.maxx);
                ymin = Edges.Min(e => e.miny); ymax = Edges.Max(e => e.maxy);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SplitArea()
        {
            // Arguments go max before min for each axis, as CreateRegion expects.
            mainregions = CreateRegion(xmax, xmin, ymax, ymin, 1);
            ControlRegion<T>.AssingEdges(mainregions, Edges, maxelcount, maxdepth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate(bool ismultithread)
        {
            IsMUltiThread = ismultithread;
            SplitArea();
            var leaves = new List<ControlRegion<T>>();
            CalculateHiddenLines(mainregions, leaves);
            Regions_ElementContain = leaves.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  ControlRegion<T> FindRegion(double x, double y)
        {
            foreach (var region in mainregions)
                if (region.PointIn(x, y))
                    return region.FindRegion(x, y);
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegion<T>[] FindRegion(Vector2d p1, Vector2d p2)
        {
            // Returns every leaf region the segment touches, gathered from each main region.
            return mainregions.SelectMany(r => r.FindRegion(p1, p2)).ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ControlRegion<T>[] CreateRegion(double xmax, double xmin, double ymax, double ymin, int meshcount)
        {
            // A meshcount by meshcount grid over the area.
            var regions = new ControlRegion<T>[meshcount * meshcount];
            // Example: xmin 0, xmax 10 and meshcount 2 give dx = 5. Region i*2+j covers x from 5i
            // to 5(i+1), so i steps along x and j along y.
            double dx = (xmax - xmin) / meshcount, dy = (ymax - ymin) / meshcount;
            for (int i = 0; i < meshcount; i++)
                for (int j = 0; j < meshcount; j++)
                    regions[i * meshcount + j] = new ControlRegion<T> { xmin = xmin + i * dx, xmax = xmin + (i + 1) * dx, ymin = ymin + j * dy, ymax = ymin + (j + 1) * dy };
            return regions;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateHiddenLines(ControlRegion<T>[] e, List<ControlRegion<T>> leaves)
        {
            // Collects the regions that hold objects.
            foreach (var region in e)
            {
                // Only leaves that hold at least one object are kept.
                if (region.SubRegions != null && region.SubRegions.Length > 0)
                    CalculateHiddenLines(region.SubRegions, leaves);
                else if (region.RegionObjects != null && region.RegionObjects.Count > 0)
                    leaves.Add(region);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ControlRegion<T>[] Region_Split4(ControlRegion<T> e)
        {
            return CreateRegion(e.xmax, e.xmin, e.ymax, e.ymin, 2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssingTriangle(ControlRegion<T> e)
        {
            e.AssingEdges_gg(Edges);
        }
    }
}
