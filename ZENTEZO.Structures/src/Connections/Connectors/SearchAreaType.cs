namespace ZENTEZO.Structures.Connections.Connectors
{
    /// <summary>
    /// Values of SearchAreaType as the code names them.
    /// </summary>
    public enum SearchAreaType
    {
        Circ,
        Line,
    }
}
