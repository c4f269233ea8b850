namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Values of ConnectionCreateMode as the code names them.
    /// </summary>
    public enum ConnectionCreateMode
    {
        none,
    }
}
