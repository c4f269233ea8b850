namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussColumnTwoTopConnectionPipe2 set and read under these names.
    public partial class TrussColumnTwoTopConnectionPipe2
    {
        public int CutWidthRatio { get; set; }

        public double EdgeThikness { get; set; }
    }
}
