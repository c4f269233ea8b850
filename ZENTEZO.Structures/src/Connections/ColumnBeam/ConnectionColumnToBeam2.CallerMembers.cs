namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeam2 set and read under these names.
    public partial class ConnectionColumnToBeam2
    {
        public ConnectionColumnToBeam2 Connection { get; set; }
    }
}
