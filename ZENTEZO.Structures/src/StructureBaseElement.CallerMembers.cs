using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures
{
    // Values the callers of StructureBaseElement set and read under these names.
    public partial class StructureBaseElement
    {
        public ElementConnectivityInfoNew[] Connectivitys { get; set; }

        public GroupElementList ElementList { get; set; }

        public double GroupID { get; set; }

        public bool HasDeltaY { get; set; }

        public double ID { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsError { get; set; }
    }
}
