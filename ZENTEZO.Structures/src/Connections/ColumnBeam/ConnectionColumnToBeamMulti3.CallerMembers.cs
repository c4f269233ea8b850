namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamMulti3 set and read under these names.
    public partial class ConnectionColumnToBeamMulti3
    {
        public ConnectionColumnToBeamMulti3 Connection { get; set; }
    }
}
