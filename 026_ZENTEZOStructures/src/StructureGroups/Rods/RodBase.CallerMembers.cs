using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.Rods
{
    // Values the callers of RodBase set and read under these names.
    public partial class RodBase
    {
        public GeometricSection ColumnSection { get; set; }

        public string FriendShipLineKey { get; set; }

        public string RodMinimumKey { get; set; }
    }
}
