namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of ChannelSection set and read under these names.
    public partial class ChannelSection
    {
        public int AngleZ { get; set; }

        /// <summary>
        /// The flange width (b).
        /// </summary>
        public float B { get => b; set => b = value; }

        public override double FlangeWidth { get => b; set => b = (float)value; }

        /// <summary>
        /// The flange thickness (tf).
        /// </summary>
        public double FlangeThickness { get => tf; set => tf = (float)value; }

        /// <summary>
        /// The web thickness (tw).
        /// </summary>
        public float Thickness { get => tw; set => tw = value; }

        public double webthickness { get => tw; set => tw = (float)value; }
    }
}
