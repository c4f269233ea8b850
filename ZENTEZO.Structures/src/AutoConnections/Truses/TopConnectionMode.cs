namespace ZENTEZO.Structures.AutoConnections.Truses
{
    /// <summary>
    /// How a truss corner joins the corner of a neighbouring truss at the same height.
    /// </summary>
    public enum TopConnectionMode
    {
        Automatic,
        BoltedConnection,
        PipeConnection,
    }
}
