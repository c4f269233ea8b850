namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamHaunchWelded2 set and read under these names.
    public partial class ConnectionColumnToBeamHaunchWelded2
    {
        public ConnectionColumnToBeamHaunchWelded2 Connection { get; set; }
    }
}
