using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Values the callers of BoltPartAutoSizerInfo set and read under these names.
    public partial class BoltPartAutoSizerInfo
    {
        public Frame Frame { get; set; }
    }
}
