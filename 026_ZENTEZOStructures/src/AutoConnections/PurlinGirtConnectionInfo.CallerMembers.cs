namespace ZENTEZO.Structures.AutoConnections
{
    // Values the callers of PurlinGirtConnectionInfo set and read under these names.
    public partial class PurlinGirtConnectionInfo
    {
        public bool Focus { get; set; }
    }
}
