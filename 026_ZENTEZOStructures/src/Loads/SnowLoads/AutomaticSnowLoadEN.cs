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
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double CalculateBirikimYükü(SurfaceShape shape1, SurfaceShape shape2)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplySnowLoad(SurfaceShape a, LoadCaseStatic b, SnowDriftInfo c)
        {
        }

        /// <summary>
        /// Multiplier coefficient for calculating snow load filling
        /// </summary>
        public float Ce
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
                return 0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Maps the roof angle to the shape coefficient used for a single surface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateShapeCoefficient(double a)
        {
            return 0;
        }

        /// <summary>
        /// Gives the shape coefficient for a single slope, while calculate_u2 covers the second
        /// case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double calculate_ui(double açı)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double calculate_u2(double açı)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// Backing fields for Ce and Ct. There are no Is or alpha factors here, unlike ASCE.
        /// </summary>
        float ce;
        float ct;
    }
}
