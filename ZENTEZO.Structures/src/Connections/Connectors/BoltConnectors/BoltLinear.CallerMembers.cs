using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltLinear set and read under these names.
    public partial class BoltLinear
    {
        public List<BoltLinear> AllBolts { get; set; } = new List<BoltLinear>();

        public bool CanRotateWithPart { get; set; }

        public double Count { get; set; }

        public bool IsScaleBolt { get; set; }

        public PartPlateFrameEndRectangle Plate { get; set; }

        public BoltSlot SlotOption { get => boltBoundData.BoltSlot; set => boltBoundData.BoltSlot = value; }

        public double Type { get; set; }

        /// <summary>
        /// The group's spread along its first direction: the sum of its spacings there.
        /// </summary>
        public float OffsetXH => System.Linq.Enumerable.Sum(Distances1);
    }
}
