using System.Collections;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.Regions
{
    /// <summary>
    /// Node of a region tree over the view plane. A leaf holds its objects in RegionObjects; an
    /// inner node holds children in SubRegions. The bounds come from ControlRegionBase.
    /// </summary>
    public class ControlRegion<T> : ControlRegionBase where T : IRegionbject
    {
        int regiondepth = 0;
        /// <summary>
        /// Null until edges are assigned to this region.
        /// </summary>
        public List<T> RegionObjects = null;
        public ControlRegion<T>[] SubRegions = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssingEdges(ControlRegion<T>[] firstregions, IEnumerable<T> edges, int maxel, int maxdepth)
        {
            // Order matters: each inner region replaces edges through its out parameter, so later
            // regions in the array get what the previous call handed back, not the original
            // sequence.
            foreach (var region in firstregions)
            {
                // A region with a null or empty SubRegions array is a leaf. It gets its own new
                // list, so leaves never share one list.
                if (region.SubRegions == null || region.SubRegions.Length == 0)
                    region.RegionObjects = new List<T>(edges);
                else
                    region.AssingEdges(edges, maxel, maxdepth, out edges);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public ControlRegion<T>[] AssingEdges(IEnumerable<T> edges, int maxel, int maxdepth, out IEnumerable<T> testedges)
        {
            testedges = null;
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public void AssingEdges_gg(IEnumerable<T> edges)
        {
               
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegion<T> FindRegion(double x, double y)
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegion<T>[] FindRegion(Vector2d p1, Vector2d p2)
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.AggressiveInlining)]
        public static bool lineSegmentIntersection(double Ax, double Ay,
                                          double Bx, double By,
                                          double Cx, double Cy,
                                          double Dx, double Dy)
        {

            return true;
        }
    }
    /// <summary>
    /// Axis-aligned rectangle in view coordinates. Regions and the objects placed in them are
    /// tested against xmin..xmax and ymin..ymax.
    /// </summary>
    public abstract class ControlRegionBase
    {
        public double xmax, xmin, ymax, ymin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSegmentIntersect(Vector2d P1, Vector2d P2)
        {
        
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTriangleItersect(Vector2d p1, Vector2d p2, Vector2d p3)
        {
            
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool PointIn(double x, double y)
        {
           
            return true;
        }
    }
}
