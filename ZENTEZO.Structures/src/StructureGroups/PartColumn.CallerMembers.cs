using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    // Values the callers of PartColumn set and read under these names.
    public partial class PartColumn
    {
        public GeometricSection Section { get; set; }
    }
}
