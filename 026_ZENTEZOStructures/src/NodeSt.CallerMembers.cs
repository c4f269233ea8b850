using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures
{
    // Values the callers of NodeSt set and read under these names.
    public partial class NodeSt
    {
        public Frame[] ConnectedFrames { get; set; }

        public bool IsSelected { get; set; }

        public bool isgridpoint { get; set; }
    }
}
