namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltNutWasherOption set and read under these names.
    public partial class BoltNutWasherOption
    {
        public bool HasBottomNut { get; set; }

        public bool HasBottomWasher { get; set; }

        public bool HasTopNut { get; set; }

        public bool HasTopWasher { get; set; }
    }
}
