using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FemModels
{
    // Values the callers of ForceConnectFramesInfo set and read under these names.
    public partial class ForceConnectFramesInfo
    {
        public Frame Frame { get; set; }

        public int Rotation { get; set; }

        public int end { get; set; }

        public double position { get; set; }
    }
}
