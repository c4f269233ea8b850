using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.AutoConnections
{
    // Values the callers of ColumnConnectionCreater set and read under these names.
    public partial class ColumnConnectionCreater
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public ConnectionTypeLinker TypeLinker { get; set; }
    }
}
