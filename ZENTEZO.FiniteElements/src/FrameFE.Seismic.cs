namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// How a frame element takes the seismic load.
    /// </summary>
    public enum EFrameSeismicLoad
    {
        Column_Three_Elastic,
    }

    public partial class FrameFE
    {
        /// <summary>
        /// How the element takes the seismic load.
        /// </summary>
        public EFrameSeismicLoad SeismicLoad { get; set; }

        /// <summary>
        /// The element's height over its length (1 for a plumb column).
        /// </summary>
        public double SeismicLoadRatio { get; set; }
    }
}
