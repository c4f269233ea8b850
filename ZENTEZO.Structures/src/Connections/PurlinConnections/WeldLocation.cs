namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Values of WeldLocation as the code names them.
    /// </summary>
    public enum WeldLocation
    {
        Outer,
    }
}
