namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Seismic settings under the 2007 code, kept per direction where the code distinguishes X and
    /// Y. Inherits the shared code-info base.
    /// </summary>
    public class TsEarthquakeInfo2007 : ZENTEZO.Structures.DesingCodes.CodeInfos.CodeInfoBase
    {
        public TsEarthquakeInfo2007()
        {
        }

        /// <summary>
        /// Structural system for the X direction. GetRvalue maps a system to an R value, so X and Y
        /// can carry different R values.
        /// </summary>
        public ZENTEZO.Structures.DesingCodes.StructureType StructureTypeX
        {
            get { return default(ZENTEZO.Structures.DesingCodes.StructureType); }
            set
            {
            }
            }

        public ZENTEZO.Structures.DesingCodes.StructureType StructureTypeY
        {
            get { return default(ZENTEZO.Structures.DesingCodes.StructureType); }
            set
            {
            }
            }

        /// <summary>
        /// Private mapping from a structural system to its float R value. Callers pass
        /// StructureTypeX or StructureTypeY.
        /// </summary>
        private float GetRvalue(ZENTEZO.Structures.DesingCodes.StructureType tip)
        {
            return 0F;
        }

        public bool ÖtelemeSınırYüzde50Arttır
        {
            get { return true; }
            set
            {
            }
            }

        public float n
        {
            get { return 0F; }
            set
            {
            }
            }

        public float eksantiriste
        {
            get { return 0F; }
            set
            {
            }
            }

        public float ye
        {
            get { return 0F; }
            set
            {
            }
            }

        public float A0
        {
            get { return 0F; }
            set
            {
            }
            }

        public float I
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Ta
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Tb
        {
            get { return 0F; }
            set
            {
            }
            }

        public bool BodrumKatVarmı
        {
            get { return true; }
            set
            {
            }
            }

        public float BodrumKatÜstKotu
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Cz
        {
            get { return 0F; }
            set
            {
            }
            }

        public float DepremZeminGerilmeArttırım
        {
            get { return 0F; }
            set
            {
            }
            }

        /// <summary>
        /// T is the period. st is optional, and leaving it null lets the method pick its own
        /// spectrum input instead of a caller-supplied one.
        /// </summary>
        public double calculateA_t(double T, double? st = null)
        {
            return 0.0;
        }

        /// <summary>
        /// Reduced response factor for period T. xdirection chooses which direction's system
        /// applies. A non-null Ruser is passed in place of the derived R.
        /// </summary>
        public double calculate_Ra(double T, bool xdirection, double? Ruser = null)
        {
            return 0.0;
        }

    }


}
