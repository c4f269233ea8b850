namespace ZENTEZO.Structures.Export
{
    // Values the callers of TeklaExport set and read under these names.
    public partial class TeklaExport
    {
        public decimal PointX { get; set; }

        public decimal PointY { get; set; }

        public decimal XPart { get; set; }

        public decimal YPart { get; set; }

        public decimal ZPart { get; set; }
    }
}
