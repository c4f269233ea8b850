namespace SectionDesigner.SectionRegions
{
    // Values the callers of RegionEdgeBase set and read under these names.
    public partial class RegionEdgeBase
    {
        public double Length { get; set; }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
