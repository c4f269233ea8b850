namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamHaunchDoublePlate set and read under these names.
    public partial class ConnectionColumnToBeamHaunchDoublePlate
    {
        public StiffenersOption StiffenerOrintaion { get; set; }
    }
}
