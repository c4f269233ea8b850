using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltPlatePlate set and read under these names.
    public partial class BoltPlatePlate
    {
        public int BoltClassesInt { get; set; }

        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }

        public int DiplayCutLevel { get; set; }

        public int Id { get; set; }

        public PartPlateFrameEndRectangle ParentObject { get; set; }
    }
}
