namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Values of DockMode as the code names them.
    /// </summary>
    public enum DockMode
    {
        Under,
        Upper,
    }
}
