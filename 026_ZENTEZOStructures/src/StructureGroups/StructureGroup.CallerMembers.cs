using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups
{
    // Values the callers of StructureGroup set and read under these names.
    public partial class StructureGroup
    {
        public Frame[] SplitFrames { get; set; }
    }
}
