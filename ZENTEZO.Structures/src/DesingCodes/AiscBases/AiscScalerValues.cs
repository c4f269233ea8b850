using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// Inherits from AutoSavable, so values set here persist without an explicit save call; every
    /// factor starts at zero until a default-filling method or the user supplies one.
    /// </summary>
    public class AiscScalerValues : AutoSavable
    {
        /// <summary>
        /// The resistance factors φ of AISC 360-16: tension yielding 0.90 and rupture 0.75 (D2),
        /// compression 0.90 (E1), flexure 0.90 (F1), shear 0.90 (G1), shear rupture 0.75 (J4.2),
        /// torsion 0.90 (H3), block shear 0.75 (J4.3).
        /// </summary>
        public void FillDefaultLrdf()
        {
            IsAsd = false;
            Fill(0.9f, 0.75f, 0.9f, 0.9f, 0.9f, 0.75f, 0.9f, 0.75f);
        }

        /// <summary>
        /// The safety factors Ω of AISC 360-16 for the same limit states.
        /// </summary>
        public void FillDefaultAsd()
        {
            IsAsd = true;
            Fill(1.67f, 2f, 1.67f, 1.67f, 1.67f, 2f, 1.67f, 2f);
        }

        private void Fill(float tensionyield, float tensionfracture, float compression, float bending, float shear, float shearfracture, float torsion, float blockshear)
        {
            CapacityLimit = 1;
            TensionYield = tensionyield;
            TensionFracture = tensionfracture;
            Compression = compression;
            Bending = bending;
            Shear = shear;
            ShearFracture = shearfracture;
            Torsion = torsion;
            BlockShear = blockshear;
        }

        /// <summary>
        /// The factors are safety factors Ω (allowable strength design), else resistance factors φ.
        /// </summary>
        public bool IsAsd { get; set; }

        /// <summary>
        /// The design (φ Rn) or allowable (Rn / Ω) strength of a nominal strength under a factor.
        /// </summary>
        public double Available(double nominal, float factor) => IsAsd ? nominal / factor : nominal * factor;

        public float ImperfectionValue { get; set; } = 0;
        /// <summary>
        /// The only setting enabled by default.
        /// </summary>
        public bool ReduceHssSectionThicknes { get; set; } = true;
        public float CapacityLimit { get; set; } = 0;
        public float TensionYield { get; set; } = 0;
        public float TensionFracture { get; set; } = 0;
        public float Compression { get; set; } = 0;
        public float Bending { get; set; } = 0;
        public float Shear { get; set; } = 0;
        public float ShearFracture { get; set; } = 0;
        public float Torsion { get; set; } = 0;
        public float BlockShear { get; set; } = 0;
    }
}
