using System.Collections.Generic;
using System.Windows;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.WindLoads
{
    /// <summary>
    /// Wind load under TS498. Pressure varies with height through the paired H and P arrays, not
    /// through single coefficients.
    /// </summary>
    public class AutomaticWindLoadTS498 : AutomaticWindLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoadTS498(double angle) : base(angle)
        {
        }

        /// <summary>
        /// Create automatic service wind load based on select surfaces,wind direction to the structure
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
        }

        /// <summary>
        /// Decides per surface, against the wind direction, whether the surface takes load at all
        /// before any zone splitting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsSurfaceLoaded(SurfaceShape a, Vector3d b)
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyWindLoad(SurfaceShape a, Vector3d b, LoadCaseStatic c, Vector3d d)
        {
        }

        /// <summary>
        /// Returns one point array per zone, so each zone can be loaded with its own pressure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d[][] SplitIntoZones(Vector3d[] a)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateCoefficient(SurfaceShape a, Vector3d b, Vector3d c)
        {
            return 0;
        }

        /// <summary>
        /// The three doubles give the clipping bounds, and the result holds only the points that
        /// fall within them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d[] ClipPoints(Vector3d[] a, double b, double c, double d)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPoint(List<Vector3d> a, Vector3d b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d InterpolatePoint(Vector3d a, Vector3d b, double c)
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// Heights and pressures are meant as parallel arrays, where index i of one goes with index
        /// i of the other. Keep their lengths equal.
        /// </summary>
        double[] heights;
        double[] pressures;

        public double[] H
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

        public double[] P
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
    }
}
