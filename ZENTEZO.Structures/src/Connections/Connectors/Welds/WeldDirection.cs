namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Values of WeldDirection as the code names them.
    /// </summary>
    public enum WeldDirection
    {
        X,
        Y,
    }
}
