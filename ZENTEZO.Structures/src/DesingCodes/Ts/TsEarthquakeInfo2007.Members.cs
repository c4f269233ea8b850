namespace ZENTEZO.Structures.DesingCodes.Ts
{
    // The limits TsEarthQuake2007.CalculateInner reads.
    public partial class TsEarthquakeInfo2007
    {
        /// <summary>
        /// The weak storey ratio (TDY 2007 Table 2.1, B1: ηci below 0.80).
        /// </summary>
        public float ZayıfKat_Oran { get; set; } = 0.8f;

        /// <summary>
        /// The bounds of the walls' R coefficient of each direction, checked and not checked
        /// against 0.09 L / a; none by default.
        /// </summary>
        public float Rv0 { get; set; }

        public float Rvmax { get; set; } = float.MaxValue;

        public float RvmaxNotChecked { get; set; } = float.MaxValue;

        public float Rvmin { get; set; } = float.MaxValue;

        public float RvminNotChecked { get; set; } = float.MaxValue;
    }
}
