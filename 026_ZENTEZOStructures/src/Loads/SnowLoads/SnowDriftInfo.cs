using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

using CoreApi;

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
                return null;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Changes the given load values at the points. loadsvalue is expected to match points one
        /// to one, and Pk0 is the ground snow value the change is based on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ModifyLoad(AutomaticSnowLoad autoload, Vector3d[] points, Vector3d pointssurfacenormal, float[] loadsvalue, float Pk0)
        {
        }

        /// <summary>
        /// Checks a point and a direction against surface c before that point's load is changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsPointInside(Vector3d a, Vector3d b, SurfaceShape c)
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SnowDriftInfo()
        {
        }
    }
}
