namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamShear set and read under these names.
    public partial class ConnectionColumnToBeamShear
    {
        public ConnectionColumnToBeamShear Connection { get; set; }
    }
}
