namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamHaunch set and read under these names.
    public partial class ConnectionColumnToBeamHaunch
    {
        public ConnectionColumnToBeamHaunch Connection { get; set; }
    }
}
