using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Base for the snow standards. It holds the ground snow value Pk, the drift switch and the
    /// half-load direction shared by all of them.
    /// </summary>
    public abstract partial class AutomaticSnowLoad : AutomaticLoad
    {
        public float Pk
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// The backing field starts false, so drift is off until it is set.
        /// </summary>
        public bool IsBirikimUygula
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public SnowHalfLoadDirection HalfLoadDirection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Selects from the given surfaces those that take snow. The result is a subset of the
        /// input array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SurfaceShape[] FindSurfacesContainSnow(SurfaceShape[] surfaces)
        {
            return null;
        }

        float pk;
        bool isBirikimUygula = false;
        /// <summary>
        /// Static so that drift checks can use it without an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CalculateSlopeAngle(SurfaceShape a)
        {
            return 0;
        }

        /// <summary>
        /// Tests each surface in the first array against the whole set in the second to find drift
        /// pairs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SnowDriftInfo[] FindSnowDriftedSurfaces(SurfaceShape[] testsurface, SurfaceShape[] allsurface)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AreSurfacesAdjacent(SurfaceShape a, SurfaceShape b)
        {
            return false;
        }

        /// <summary>
        /// Static. It takes a direction vector between the two surfaces, so the order of the two
        /// surfaces matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckDrift(SurfaceShape a, Vector3d b, SurfaceShape c)
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SnowDriftInfo FindDriftInfo(SurfaceShape surface, SnowDriftInfo[] infos)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected AutomaticSnowLoad() : base()
        {
        }
        /// <summary>
        /// Starts as X, so half loads run along X unless changed.
        /// </summary>
        SnowHalfLoadDirection halfLoadDirection = SnowHalfLoadDirection.X;
    }
}
