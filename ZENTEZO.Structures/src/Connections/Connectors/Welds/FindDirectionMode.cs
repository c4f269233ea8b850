namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Values of FindDirectionMode as the code names them.
    /// </summary>
    public enum FindDirectionMode
    {
        FromCenter,
        ToNext,
    }
}
