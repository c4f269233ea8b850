namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// The type names the haunched beam and column connections report.
    /// </summary>
    public static class ConnectionTypeList
    {
        public const string HaunchBeamBottomPlate = "HaunchBeamBottomPlate";
        public const string ColumnHaunchBottomPlate = "ColumnHaunchBottomPlate";
        public const string ColumnHaunch = "ColumnHaunch";
    }
}
