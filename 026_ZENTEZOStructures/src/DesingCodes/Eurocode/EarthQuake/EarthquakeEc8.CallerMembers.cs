namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    // Values the callers of EarthquakeEc8 set and read under these names.
    public partial class EarthquakeEc8
    {
        public float ksiX { get; set; }

        public float ksiY { get; set; }
    }
}
