namespace SectionDesigner
{
    // Values the callers of AnalysisSection set and read under these names.
    public partial class AnalysisSection
    {
        public long Ax { get; set; }

        public long Ay { get; set; }

        public long Az { get; set; }

        public long Ix { get; set; }

        public long Iy { get; set; }

        public long Iz { get; set; }

        public int Wxel { get; set; }

        public int Wxpl { get; set; }

        public int Wyel { get; set; }

        public int Wypl { get; set; }

        public int Wzel { get; set; }

        public int Wzpl { get; set; }
    }
}
