/*
 * Holds six float values in Max and min pairs for R, A and B. Each can be set on its own, and no
 * setter checks one value against its partner.
 */
using UnitConversionLib;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// This class holds all the information about the wheel load.
    /// </summary>
    public class WheelLoad
    {

        #region Fields

        float rMax;
        float rMin;
        float aMax;
        float aMin;
        float bMax;
        float bMin;


        #endregion

        #region Constructor Overrides

        /// <summary>
        /// Leaves all six values at zero, so callers must set each one.
        /// </summary>
        public WheelLoad()
        {
        }

        #endregion Constructor Overrides

        #region Properties

        public float RMax { get; set; }

        public float Rmin { get; set; }

        public float AMax { get; set; }

        public float Amin { get; set; }

        public float BMax { get; set; }

        public float Bmin { get; set; }

        #endregion Properties
    }
}
