using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureGroups.Truses.TrussInnerShape;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Values the callers of Truss set and read under these names.
    public partial class Truss
    {
        public TrussPartCapraz Capraz { get; set; }

        public TrussPartEgik Diagonal { get; set; }

        public TrussPartDikme Dikme { get; set; }

        public string GroupName { get; set; }

        public VerticalSymetricDiagonal InnerShape { get; set; }

        public bool IsArcTruss_Parametric { get; set; }

        public bool IsFlipped { get; set; }

        public GeneralTrussPart[] Parts { get; set; }

        public bool VerticalEnd { get; set; }

        public bool VerticalStart { get; set; }

        public TrussPartZigZag Zigzag { get; set; }
    }
}
