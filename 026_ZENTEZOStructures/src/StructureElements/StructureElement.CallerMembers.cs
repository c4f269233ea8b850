using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureElements
{
    // Values the callers of StructureElement set and read under these names.
    public partial class StructureElement
    {
        public bool IsLoadableElement { get; set; }

        public string Name { get; set; }

        public StructureGroup ParentGroup { get; set; }
    }
}
