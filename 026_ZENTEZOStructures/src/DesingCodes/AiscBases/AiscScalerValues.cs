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
        /// Currently leaves every value unchanged.
        /// </summary>
        public void FillDefaultLrdf()
        {

        }

        public void FillDefaultAsd()
        {

        }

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
