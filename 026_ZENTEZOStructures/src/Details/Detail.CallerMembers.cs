namespace ZENTEZO.Structures.Details
{
    // Values the callers of Detail set and read under these names.
    public partial class Detail
    {
        public int Diameter { get; set; }

        public int XCountBolt { get; set; }

        public int XDistanceBolt { get; set; }

        public int YCountBolt { get; set; }

        public int YDistanceBolt { get; set; }
    }
}
