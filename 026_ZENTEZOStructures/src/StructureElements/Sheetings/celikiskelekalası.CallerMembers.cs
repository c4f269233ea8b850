using ZENTEZO.Structures.StructureGroups.Scaffolds;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of celikiskelekalası set and read under these names.
    public partial class celikiskelekalası
    {
        public bool CreaterFirst { get; set; }

        public SlabType Type { get; set; }
    }
}
