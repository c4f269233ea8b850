/*
 * Snow load by TS 498: CreateAutomaticLoad takes the snow surfaces, finds drifts if drift is on,
 * and gives each surface m(slope) × Pk through AddSnowLoad. For a drifted surface,
 * SnowDriftInfo.ModifyLoad calls back into CalculateBirikimYükü here for the load at the common
 * edge.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.SnowLoads
{
    public class AutomaticSnowLoadTS498 : AutomaticSnowLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadTS498() : base()
        {
        }

        /// <summary>
        /// Without pk0, Pk stays 0 and surfaces without drift get no load, because AddSnowLoad
        /// skips a load that is not above zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadTS498(float pk0) : base()
        {
            Pk = pk0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double CalculateBirikimYükü(SurfaceShape shape1, SurfaceShape shape2)
        {
            // Example: slopes of 0 and 20 degrees give a mean of 10, a coefficient of 1 + 10/30 =
            // 1.33 and, with Pk 0.75, a drift load of 1.0.
            return CalculateDriftCoefficient((CalculateSlopeAngle(shape1) + CalculateSlopeAngle(shape2)) / 2) * Pk;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateDriftCoefficient(double a)
        {
            // The EN 1991-1-3 (Table 5.2) ratio of the drifted μ2 at the mean angle of the two
            // surfaces to the undrifted flat value 0.8: 1 + α / 30 up to 30 degrees, 2 up to 60.
            if (a <= 30) return 1 + a / 30;
            if (a < 60) return 2;
            // From 60 degrees on the drift load is 0, and ModifyLoad never lowers a corner below
            // its own load.
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            var surfaces = GetSnowSurfaces(yapı);
            // Null when drift is off, so every surface gets a uniform load; otherwise only the
            // first drift listed for a surface is used.
            var drifts = FindDrifts(yapı, surfaces);
            foreach (var surface in surfaces)
                ApplySnowLoad(surface, pattern, FindDriftInfo(surface, drifts));
        }

        /// <summary>
        /// Pk = m Pk0 (TS 498, 11.2) on the plan projection of the surface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySnowLoad(SurfaceShape a, LoadCaseStatic b, SnowDriftInfo c)
        {
            AddSnowLoad(a, b, c, CalculateSlopeCoefficient(CalculateSlopeAngle(a)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateSlopeCoefficient(double a)
        {
            // Pk is applied here, so ApplySnowLoad passes on a finished load rather than a
            // coefficient.
            return calculate_m(a) * Pk;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double calculate_m(double açı)
        {
            // TS 498, 11.2: m = 1 up to 30 degrees, 1 - (α - 30) / 40 above, no snow from 70.
            if (açı <= 30) return 1;
            // The slope formula reaches exactly 0 at 70 degrees and would go negative beyond it.
            // Example: 45 degrees gives 1 - 15/40 = 0.625.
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
