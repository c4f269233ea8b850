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

        /// <summary>
        /// The bolt groups the part must hold, and the least distance between its edges.
        /// </summary>
        public System.Collections.Generic.List<EndPlate.BoltRow> ForcedBoltGroups { get; } = new System.Collections.Generic.List<EndPlate.BoltRow>();

        public float MinParallelNormalOfsetFromPlateEdgeToEdge { get; set; }
    }
}
