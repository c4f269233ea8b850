namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // Values the callers of AnalysisInfo set and read under these names.
    public partial class AnalysisInfo
    {
        public float Vy_Max { get; set; }

        public float Vz_Max { get; set; }
    }
}
