namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of CutFrameEndGeneral set and read under these names.
    public partial class CutFrameEndGeneral
    {
        public bool ReAnalysis { get; set; }
    }
}
