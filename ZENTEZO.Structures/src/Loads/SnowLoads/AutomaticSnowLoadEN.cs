using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Snow load under EN. The ground value is scaled by Ce, Ct and a shape coefficient from the
    /// roof angle.
    /// </summary>
    public class AutomaticSnowLoadEN : AutomaticSnowLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadEN() : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadEN(float pk0) : base()
        {
            Pk = pk0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double CalculateBirikimYükü(SurfaceShape shape1, SurfaceShape shape2)
        {
            // μ2 at the mean angle of the two surfaces (EN 1991-1-3, 5.3.4).
            return calculate_u2((CalculateSlopeAngle(shape1) + CalculateSlopeAngle(shape2)) / 2) * Ce * Ct * Pk;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            var surfaces = GetSnowSurfaces(yapı);
            var drifts = FindDrifts(yapı, surfaces);
            foreach (var surface in surfaces)
                ApplySnowLoad(surface, pattern, FindDriftInfo(surface, drifts));
        }

        /// <summary>
        /// s = μ1 Ce Ct sk (EN 1991-1-3, 5.2(3)a) on the plan projection of the surface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySnowLoad(SurfaceShape a, LoadCaseStatic b, SnowDriftInfo c)
        {
            AddSnowLoad(a, b, c, CalculateShapeCoefficient(CalculateSlopeAngle(a)) * Ce * Ct * Pk);
        }

        /// <summary>
        /// Multiplier coefficient for calculating snow load filling
        /// </summary>
        public float Ce
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ce;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                ce = value;
            }
        }

        /// <summary>
        /// Multiplier coefficient for calculating snow load filling
        /// </summary>
        /// <remarks>
        /// General - The thermal factor, Ct, in this section accounts for the effect of any heat loss                       through the roof.
        /// </remarks>
        public float Ct
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ct;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                ct = value;
            }
        }

        /// <summary>
        /// Maps the roof angle to the shape coefficient used for a single surface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateShapeCoefficient(double a)
        {
            return calculate_ui(a);
        }

        /// <summary>
        /// Gives the shape coefficient for a single slope, while calculate_u2 covers the second
        /// case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double calculate_ui(double açı)
        {
            // EN 1991-1-3, Table 5.2: μ1 = 0.8 up to 30 degrees, 0.8 (60 - α) / 30 up to 60, then 0.
            if (açı <= 30) return 0.8;
            if (açı < 60) return 0.8 * (60 - açı) / 30;
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double calculate_u2(double açı)
        {
            // EN 1991-1-3, Table 5.2: μ2 = 0.8 + 0.8 α / 30 up to 30 degrees, 1.6 up to 60.
            if (açı <= 30) return 0.8 + 0.8 * açı / 30;
            if (açı < 60) return 1.6;
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "EN 1991-1-3 sk=" + Pk;
        }

        /// <summary>
        /// Backing fields for Ce and Ct. There are no Is or alpha factors here, unlike ASCE.
        /// </summary>
        float ce = 1;
        float ct = 1;
    }
}
