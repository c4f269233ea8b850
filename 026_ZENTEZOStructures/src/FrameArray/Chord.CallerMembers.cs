using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    // Values the callers of Chord set and read under these names.
    public partial class Chord
    {
        public Frame Chord { get; set; }
    }
}
