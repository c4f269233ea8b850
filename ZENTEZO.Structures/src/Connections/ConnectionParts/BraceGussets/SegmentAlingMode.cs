namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    /// <summary>
    /// Values of SegmentAlingMode as the code names them.
    /// </summary>
    public enum SegmentAlingMode
    {
        All,
        XAxis,
        Left,
        Right,
        YAxis,
        Bottom,
        Top,
    }
}
