namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of ChannelSection set and read under these names.
    public partial class ChannelSection
    {
        public int AngleZ { get; set; }

        public float B { get; set; }

        public double FlangeThickness { get; set; }

        public float MaxY { get; set; }

        public float MinY { get; set; }

        public float Thickness { get; set; }

        public double webthickness { get; set; }
    }
}
