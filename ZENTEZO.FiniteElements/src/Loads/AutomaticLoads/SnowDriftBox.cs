/*
 * Plain data types for snow drift: SnowDriftInfo ties a surface to counts and a contact distance,
 * SnowDriftBox has no members, and loadmeshinfo keeps a smallest distance that intersect may
 * lower.
 */
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using System.Linq;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public partial class SnowDriftInfo
    {
        public SurfaceShape Surface { get; set; }

        public int Count { get; set; }

        internal int ContidsurfaceCount { get; set; }

        internal double ContacDistance { get; set; }
    }
    public class SnowDriftBox
    {
     
    }
    internal struct loadmeshinfo
    {
        int nearsurfaceindex;
        int loadindex;
        int pointIndex;
        double distance;
        public bool intersect(RayD ray)
        {
            // points starts as null, so the checks below are skipped and the method returns false
            // without reading the ray.
            double[] points = null;
            if (points!=null)
            {
                if (points.Length > 0)
                {
                    var pf = points.Min();
                    if(pf< distance)
                    {
                        distance = pf;
                        return true;
                    }
                }
            }
            return false;
        }


    }
}
