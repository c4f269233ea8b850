using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

using CoreApi;
using System.Linq;

namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Describes one drift case. Surface1 is the surface that receives the drift.
    /// </summary>
    public class SnowDriftInfo
    {
        public SurfaceShape Surface1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return surface1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                surface1 = value;
            }
        }
        SurfaceShape surface1;

        /// <summary>
        /// The surface the snow drifts against (rising from the common edge).
        /// </summary>
        public SurfaceShape Surface2 { get; set; }

        /// <summary>
        /// The ends of the edge Surface1 and Surface2 share.
        /// </summary>
        public Vector3d[] Edge { get; set; }

        /// <summary>
        /// Changes the given load values at the points. loadsvalue is expected to match points one
        /// to one, and Pk0 is the ground snow value the change is based on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ModifyLoad(AutomaticSnowLoad autoload, Vector3d[] points, Vector3d pointssurfacenormal, float[] loadsvalue, float Pk0)
        {
            // The drift load stands at the common edge and falls linearly to the surface's own
            // load at its far side (EN 1991-1-3, Figure 5.4), never below it.
            if (Pk0 <= 0)
                return;
            var drift = autoload.CalculateBirikimYükü(Surface1, Surface2);
            Vector3d a = Edge[0], along = (Edge[1] - Edge[0]).Normalize();
            double distance(Vector3d p) => ((p - a) - along * (p - a).Dot(along)).Length;
            var width = Surface1.BoundPoints.Max(distance);
            for (int j = 0; j < points.Length; j++)
                if (IsPointInside(points[j], pointssurfacenormal, Surface1))
                    loadsvalue[j] = (float)System.Math.Max(loadsvalue[j], loadsvalue[j] + (drift - loadsvalue[j]) * (1 - distance(points[j]) / width));
        }

        /// <summary>
        /// Checks a point and a direction against surface c before that point's load is changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsPointInside(Vector3d a, Vector3d b, SurfaceShape c)
        {
            // The point, seen along b, lies inside c's outline or on it.
            var size = c.BoundPoints.Max(p => (p - c.BoundPoints[0]).Length);
            return c.BoundPoints.Any(p => (p - a).Length < size * 1e-6) || ZENTEZO.FiniteElements.Loads.ShapeLoad.LoadDistributer.Inside(c.BoundPoints, b, a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SnowDriftInfo()
        {
        }
    }
}
