using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace
{
    // Values the callers of BraceConnectionTwoSide2 set and read under these names.
    public partial class BraceConnectionTwoSide2
    {
        public Frame[] SubFrames1 { get; set; }

        public Frame[] SubFrames2 { get; set; }
    }
}
