namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamHaunchWelded set and read under these names.
    public partial class ConnectionColumnToBeamHaunchWelded
    {
        public StiffenersOption StiffenerOrintaion { get; set; }
    }
}
