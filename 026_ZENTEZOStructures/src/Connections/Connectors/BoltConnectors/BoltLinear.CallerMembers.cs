using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltLinear set and read under these names.
    public partial class BoltLinear
    {
        public List<BoltLinear> AllBolts { get; set; }

        public bool CanRotateWithPart { get; set; }

        public double Count { get; set; }

        public bool IsScaleBolt { get; set; }

        public PartPlateFrameEndRectangle Plate { get; set; }

        public BoltSlot SlotOption { get; set; }

        public double Type { get; set; }
    }
}
