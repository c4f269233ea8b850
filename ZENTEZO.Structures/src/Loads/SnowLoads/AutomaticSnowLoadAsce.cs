using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Snow load under ASCE 7. The ground value is scaled by Ce, Ct and Is and by the slope factor
    /// of each surface.
    /// </summary>
    public class AutomaticSnowLoadAsce : AutomaticSnowLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadAsce() : base()
        {
        }

        /// <summary>
        /// Takes a float pk0 as the ground snow value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticSnowLoadAsce(float pk0) : base()
        {
        }

        /// <summary>
        /// Gives the drift load between two surfaces. shape1 and shape2 are not interchangeable in
        /// general.
        /// </summary>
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
        /// The thermal factor, Ct, in this section accounts for the effect of any heat loss
        /// through the roof.Table 7-3 gives thermal factors for a broad range of circumstances.
        /// Ct equals unity, except as noted below.
        ///Table 7- 3 Thermal Factor, Ct
        ///Condition                                                                                     Ct Value
        ///Structures kept just above freezing                                                            0.85
        ///Unheated Structures                                                                           1.00
        ///Continuously heated structures protected by ventilated unheated spaces                  1.05
        ///immediately below.
        ///Continuously heated structures meeting the above: 1) with roof R values less than             1.10
        ///approximately R – 30 (RSI – 5.3), 2) which are not ventilated, 3) with roof surface
        ///temperatures above freezing, and 4) where there is 12 or more inches of loose fill
        ///attic insulation or midway between solid eave blocking for ventilation and the ridge
        ///or peak.
        ///For winter use in non - airconditioned areas, Ct equals unity.
        /// </summary>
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
        /// Multiplier coefficient for Pm min snow load for flat,mono,gable spans less
        /// than 15 m
        /// </summary>
        public float Is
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
        /// Converts a slope angle into the slope factor that scales the flat roof value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateSlopeFactor(double a)
        {
            return 0;
        }

        /// <summary>
        /// The climate-change hazard factor, α, shall be determined by the local
        /// AHJ
        /// </summary>
        public double alpha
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
        /// Takes the roof angle. Keep the angle unit consistent with CalculateSlopeAngle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double calculate_Cs(double açı)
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

        float ce;
        float ct;
        /// <summary>
        /// Backing field for Is.
        /// </summary>
        float importanceFactor;
        /// <summary>
        /// Backing field for alpha. It is a double while the other factors are floats.
        /// </summary>
        double alphaValue;
    }
}
