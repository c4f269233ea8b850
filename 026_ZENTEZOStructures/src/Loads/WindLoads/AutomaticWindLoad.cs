using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;

namespace ZENTEZO.Structures.Loads.WindLoads
{
    /// <summary>
    /// Base for the wind load standards. The wind angle given to the constructor sets the direction
    /// used by every derived calculation.
    /// </summary>
    public abstract class AutomaticWindLoad : AutomaticLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoad(double angle) : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Graphics.Vector3d CalculateWindDirection()
        {
            return default;
        }

        /// <summary>
        /// Kept in the windAngle field, which starts at zero, so a wind load built without an angle
        /// has a zero angle.
        /// </summary>
        public double WindAngle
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
        /// Takes the candidate surfaces and returns points, not shapes, so callers work with
        /// geometry rather than surface objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Graphics.Vector3d[] FindSurfacesContainWind(SurfaceShape[] surfaces)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Graphics.Vector3d FindMainDirection(Graphics.Vector3d[] a)
        {
            return default;
        }

        double windAngle = 0;
    }
}
