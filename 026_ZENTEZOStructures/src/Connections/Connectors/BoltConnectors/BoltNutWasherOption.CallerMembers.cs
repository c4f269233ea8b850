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

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltNutWasherOption
    {
        /// <summary>
        /// Bolt, nut and washers: every option on.
        /// </summary>
        public static BoltNutWasherOption BNW => new BoltNutWasherOption();
    }
}
