namespace ZENTEZO.Structures.Connections.Connectors
{
    /// <summary>
    /// Values of ConnectorCreatingType as the code names them.
    /// </summary>
    public enum ConnectorCreatingType
    {
        Bolt,
    }
}
