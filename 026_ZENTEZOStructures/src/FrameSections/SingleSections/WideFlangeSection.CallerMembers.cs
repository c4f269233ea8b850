namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of WideFlangeSection set and read under these names.
    public partial class WideFlangeSection
    {
        public double FlangeWidth { get; set; }

        public double Thickness { get; set; }
    }
}
