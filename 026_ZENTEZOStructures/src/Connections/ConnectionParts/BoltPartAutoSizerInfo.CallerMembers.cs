using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Values the callers of BoltPartAutoSizerInfo set and read under these names.
    public partial class BoltPartAutoSizerInfo
    {
        public float BoltHoleDiameter { get; set; }

        public Frame Frame { get; set; }

        public PartPlate MainPlate { get; set; }

        public float MinParallelOfsetFromBoltCenterToPlateEdge { get; set; }

        public float Thickness { get; set; }
    }
}
