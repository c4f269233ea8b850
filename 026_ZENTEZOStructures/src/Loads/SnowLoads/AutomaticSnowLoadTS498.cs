using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Snow load under TS498. It adds a drift coefficient and the static calculate_m on top of the
    /// shared base logic.
    /// </summary>
    public class AutomaticSnowLoadTS498 : AutomaticSnowLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadTS498() : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadTS498(float pk0) : base()
        {
            Pk = pk0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double CalculateBirikimYükü(SurfaceShape shape1, SurfaceShape shape2)
        {
            return 0;
        }

        /// <summary>
        /// Turns the angle argument into the coefficient used for snow drift.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateDriftCoefficient(double a)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            foreach (var surface in GetSnowSurfaces(yapı))
                ApplySnowLoad(surface, pattern, null);
        }

        /// <summary>
        /// Pk = m Pk0 (TS 498, 11.2) on the plan projection of the surface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySnowLoad(SurfaceShape a, LoadCaseStatic b, SnowDriftInfo c)
        {
            var pk = CalculateSlopeCoefficient(CalculateSlopeAngle(a));
            if (pk > 0)
                a.AddLoad(new FiniteElements.Loads.ShellLoads.SurfaceLoad(b, (float)pk, LoadAddType.Automatic, YayılıLoadDirection.GravityProjected));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateSlopeCoefficient(double a)
        {
            return calculate_m(a) * Pk;
        }

        /// <summary>
        /// Static, so it can be called without an instance, from the roof angle alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double calculate_m(double açı)
        {
            // TS 498, 11.2: m = 1 up to 30 degrees, 1 - (α - 30) / 40 above, no snow from 70.
            if (açı <= 30) return 1;
            if (açı >= 70) return 0;
            return 1 - (açı - 30) / 40;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "TS498 Pk0=" + Pk;
        }
    }
}
