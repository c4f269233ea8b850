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

        /// <summary>
        /// Nut with a washer under it, and no washer under the bolt head.
        /// </summary>
        public static BoltNutWasherOption NNW => new BoltNutWasherOption { BoltWasherEnable = false, NutExtraWasherEnable = false, ExtraNutEnable = false };

        /// <summary>
        /// Washers under both the bolt head and the nut.
        /// </summary>
        public static BoltNutWasherOption NNWW => new BoltNutWasherOption { NutExtraWasherEnable = false, ExtraNutEnable = false };

        /// <summary>
        /// Two options are the same when they hold the same nuts and washers.
        /// </summary>
        public static bool operator ==(BoltNutWasherOption a, BoltNutWasherOption b) => a is null ? b is null : a.IsEqual(b);

        public static bool operator !=(BoltNutWasherOption a, BoltNutWasherOption b) => !(a == b);

        public override bool Equals(object obj) => IsEqual(obj as BoltNutWasherOption);

        public override int GetHashCode() => (BoltWasherEnable ? 1 : 0) | (NutWasherEnable ? 2 : 0) | (NutExtraWasherEnable ? 4 : 0) | (ExtraNutEnable ? 8 : 0);
    }
}
