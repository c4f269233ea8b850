using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace
{
    // Values the callers of BraceConnectionTwoSide2 set and read under these names.
    public partial class BraceConnectionTwoSide2
    {
        public Frame[] SubFrames1 { get => SubFrame1; set => SubFrame1 = value; }

        public Frame[] SubFrames2 { get => SubFrame2; set => SubFrame2 = value; }
    }
}
