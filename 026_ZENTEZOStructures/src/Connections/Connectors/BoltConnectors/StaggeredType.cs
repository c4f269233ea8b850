namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Values of StaggeredType as the code names them.
    /// </summary>
    public enum StaggeredType
    {
        Pattern,
        Diagonal1,
    }
}
