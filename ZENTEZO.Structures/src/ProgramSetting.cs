namespace ZENTEZO.Settings
{
    /// <summary>
    /// Switches of the program that the user sets in its settings.
    /// </summary>
    public static class ProgramSetting
    {
        /// <summary>
        /// Whether identical parts are searched (CongruentManager.CalculateAll).
        /// </summary>
        public static bool CalculateCongurent { get; set; } = true;
    }
}
