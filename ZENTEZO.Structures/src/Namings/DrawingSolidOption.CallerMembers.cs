namespace ZENTEZO.Structures.Namings
{
    // Values the callers of DrawingSolidOption set and read under these names.
    public partial class DrawingSolidOption
    {
        public bool IsEnableBrepMod { get; set; }

        /// <summary>
        /// Elements drawn as the water and electric lines they hold.
        /// </summary>
        public static DrawingSolidOption FillElectric { get; } = new DrawingSolidOption();
    }
}
