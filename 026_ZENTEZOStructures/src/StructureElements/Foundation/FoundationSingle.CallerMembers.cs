using ZENTEZO.Structures;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    // Values the callers of FoundationSingle set and read under these names.
    public partial class FoundationSingle
    {
        public NodeSt Node { get; set; }
    }
}
