namespace ZENTEZO.Structures.AutoConnections
{
    // Values the callers of ColumnToBeamAutoConnect set and read under these names.
    public partial class ColumnToBeamAutoConnect
    {
        public string Key { get; set; }

        public string Name { get; set; }
    }
}
