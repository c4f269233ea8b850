using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateFrameEndRadial set and read under these names.
    public partial class PartPlateFrameEndRadial
    {
        public bool IsStartNode { get; set; }

        public string Name { get; set; }

        public StructureElement ParentPlate { get; set; }
    }
}
