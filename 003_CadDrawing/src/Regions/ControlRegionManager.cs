using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using CadDrawing.HiddenLines;

namespace CadDrawing.Regions
{
    /// <summary>
    /// Builds and queries a region tree over a fixed array of objects.
    /// </summary>
    public class ControlRegionManager<T> where T : IRegionbject
    {
        T[] Edges = null;
        double xmin = 0, xmax = 0, ymin = 0, ymax = 0;
        bool IsMUltiThread = false;
        /// <summary>
        /// mainregions is the top level of the tree.
        /// </summary>
        public ControlRegion<T>[] mainregions = null, Regions_ElementContain;
        /// <summary>
        /// maxdepth is public, so callers can change the depth limit. maxelcount is private and
        /// stays at 100.
        /// </summary>
        int maxelcount = 100;
        public int maxdepth = 100;

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegionManager(T[] testobjects)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SplitArea()
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate(bool ismultithread)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  ControlRegion<T> FindRegion(double x, double y)
        {
         

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlRegion<T>[] FindRegion(Vector2d p1, Vector2d p2)
        {
       

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ControlRegion<T>[] CreateRegion(double xmax, double xmin, double ymax, double ymin, int meshcount)
        {
          

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateHiddenLines(ControlRegion<T>[] e)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ControlRegion<T>[] Region_Split4(ControlRegion<T> e)
        {


            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssingTriangle(ControlRegion<T> e)
        {
        }
    }
}
