namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeam3 set and read under these names.
    public partial class ConnectionColumnToBeam3
    {
        public ConnectionColumnToBeam3 Connection { get; set; }
    }
}
