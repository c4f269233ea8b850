namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Values of ConnectionBreakType as the code names them.
    /// </summary>
    public enum ConnectionBreakType
    {
        BreakAll,
    }
}
