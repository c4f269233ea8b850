namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    /// <summary>
    /// Values of ConnectionPosition as the code names them.
    /// </summary>
    public enum ConnectionPosition
    {
        TOP,
    }
}
