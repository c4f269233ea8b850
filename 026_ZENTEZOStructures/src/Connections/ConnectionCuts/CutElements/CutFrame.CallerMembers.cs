using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    // Values the callers of CutFrame set and read under these names.
    public partial class CutFrame
    {
        public SolidCutMultiFrames FrameWeb { get; set; }
    }
}
