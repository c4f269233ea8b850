namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// FullWeldMode as the code names it; the code names no value.
    /// </summary>
    public enum FullWeldMode
    {
    }
}
