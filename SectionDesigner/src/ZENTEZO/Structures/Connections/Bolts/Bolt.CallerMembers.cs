namespace ZENTEZO.Structures.Connections.Bolts
{
    // Values the callers of Bolt set and read under these names.
    public partial class Bolt
    {
        public double BoltGridth { get; set; }

        public double BoltShank { get; set; }

        public double CutDiameter { get; set; }
    }
}
