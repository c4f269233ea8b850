namespace ZENTEZO.Structures.Connections.Connectors
{
    /// <summary>
    /// Values of DirectionMode as the code names them.
    /// </summary>
    public enum DirectionMode
    {
        Circ,
        Direction,
        BoundingBox,
        FlangeEdgeDirection,
    }
}
