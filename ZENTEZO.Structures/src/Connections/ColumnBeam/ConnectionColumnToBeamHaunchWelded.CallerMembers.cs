namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamHaunchWelded set and read under these names.
    public partial class ConnectionColumnToBeamHaunchWelded
    {
        public StiffenersOption StiffenerOrintaion { get; set; }

        /// <summary>
        /// Height and width of the top haunch's gusset plate.
        /// </summary>
        public double Height_PlateGusset_Top { get; set; }

        public double Width_Of_PlateGusset_Top { get; set; }
    }
}
