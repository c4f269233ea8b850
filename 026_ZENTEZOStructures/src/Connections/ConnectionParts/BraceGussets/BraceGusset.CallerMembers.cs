using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Values the callers of BraceGusset set and read under these names.
    public partial class BraceGusset
    {
        public Frame[] BraceFrames { get; set; }

        public Frame Chord { get; set; }

        public Frame[] ChordSubframe { get; set; }
    }
}
