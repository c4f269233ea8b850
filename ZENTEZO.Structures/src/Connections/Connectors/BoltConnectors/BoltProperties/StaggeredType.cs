namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties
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
