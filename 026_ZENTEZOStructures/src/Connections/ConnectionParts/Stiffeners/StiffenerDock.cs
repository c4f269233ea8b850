namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// Values of StiffenerDock as the code names them.
    /// </summary>
    public enum StiffenerDock
    {
        UpFlange,
    }
}
