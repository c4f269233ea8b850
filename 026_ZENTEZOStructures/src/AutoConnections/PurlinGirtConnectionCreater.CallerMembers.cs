using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.AutoConnections
{
    // Values the callers of PurlinGirtConnectionCreater set and read under these names.
    public partial class PurlinGirtConnectionCreater
    {
        public bool BasePlate { get; set; }

        public bool Filler { get; set; }

        public bool HasOutThrottle { get; set; }

        public string Key { get; set; }

        public string Name { get; set; }

        public bool RemovableBack { get; set; }

        public bool RemovableFront { get; set; }

        public ConnectionTypeLinker TypeLinker { get; set; }
    }
}
