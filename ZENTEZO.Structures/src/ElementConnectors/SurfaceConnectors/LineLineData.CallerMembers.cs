namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    // Values the callers of LineLineData set and read under these names.
    public partial class LineLineData
    {
        public double OtherRelativeEnd { get; set; }

        public double OtherRelativeStart { get; set; }

        public double OwnRelativeEnd { get; set; }

        public double OwnRelativeStart { get; set; }
    }
}
