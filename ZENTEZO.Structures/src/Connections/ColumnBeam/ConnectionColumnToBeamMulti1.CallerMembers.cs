namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamMulti1 set and read under these names.
    public partial class ConnectionColumnToBeamMulti1
    {
        public ConnectionColumnToBeamMulti1 Connection { get; set; }
    }
}
