namespace ZENTEZO.Structures
{
    /// <summary>
    /// Unit factors the model's default sizes are written with.
    /// </summary>
    public static class GlobalVariables
    {
        /// <summary>
        /// Metres in one foot.
        /// </summary>
        public const double FeetToMeter = 0.3048;

        /// <summary>
        /// Feet in one metre.
        /// </summary>
        public const double MeterToFeet = 1 / FeetToMeter;
    }
}
