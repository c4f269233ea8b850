namespace ZENTEZO.Structures.Materials
{
    public abstract partial class FrameMaterial
    {
        /// <summary>
        /// The fixed name an analysis section's database id carries (the section name is its group).
        /// </summary>
        public const string OnuYapKimse = "OnuYapKimse";

        /// <summary>
        /// Density in kg/m³ from the unit weight in kN/m³ (77.0085 gives 7850).
        /// </summary>
        public double Density => BirimHacimAgırlık / 9.81 * 1000;
    }
}
