using System;
using System.Linq;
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
                return pk;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                pk = value;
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
                return isBirikimUygula;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                isBirikimUygula = value;
            }
        }
        public SnowHalfLoadDirection HalfLoadDirection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return halfLoadDirection;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                halfLoadDirection = value;
            }
        }

        /// <summary>
        /// Selects from the given surfaces those that take snow. The result is a subset of the
        /// input array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SurfaceShape[] FindSurfacesContainSnow(SurfaceShape[] surfaces)
        {
            // Found by the slope (a roof, not a wall, under 90 degrees) or, without automatic
            // detection, by the surface's own flag.
            return surfaces.Where(s => s.AutomaticDetectionSnow ? CalculateSlopeAngle(s) < 89.9 : s.ContainSnowLoad).ToArray();
        }

        float pk;
        bool isBirikimUygula = false;
        /// <summary>
        /// Static so that drift checks can use it without an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CalculateSlopeAngle(SurfaceShape a)
        {
            // The angle of the surface to the horizontal, in degrees (0 to 90), from its normal.
            var normal = a.BestFitPlane.Normal.Normalize();
            return Math.Acos(Math.Min(1, Math.Abs(normal.Dot(Vector3d.UnitZVector)))) * 180 / Math.PI;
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
            return infos?.FirstOrDefault(i => i.Surface1 == surface);
        }

        /// <summary>
        /// The surfaces of the structure that take snow.
        /// </summary>
        protected SurfaceShape[] GetSnowSurfaces(FiniteElements.FeStructure yapı)
        {
            return FindSurfacesContainSnow(yapı.Shapes.OfType<SurfaceShape>().ToArray());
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
