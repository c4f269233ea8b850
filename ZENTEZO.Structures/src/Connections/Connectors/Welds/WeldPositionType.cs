namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Values of WeldPositionType as the code names them.
    /// </summary>
    public enum WeldPositionType
    {
        Dirsek,
    }
}
