using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    // Values the callers of DiagonalGroup set and read under these names.
    public partial class DiagonalGroup
    {
        public StructureGroup MidStructureGroup { get; set; }
    }
}
