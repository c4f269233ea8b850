namespace ZENTEZO.Structures.AutoConnections.Truses
{
    // Values the callers of TrussPointInfo set and read under these names.
    public partial class TrussPointInfo
    {
        public double FrameCount { get; set; }
    }
}
