namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    /// Values of RelationalFrameCenterType as the code names them.
    /// </summary>
    public enum RelationalFrameCenterType
    {
        Top,
        Bottom,
    }
}
