namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamMulti2 set and read under these names.
    public partial class ConnectionColumnToBeamMulti2
    {
        public ConnectionColumnToBeamMulti2 Connection { get; set; }
    }
}
