namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// Values of FrameFrameStiffenrerPosition as the code names them.
    /// </summary>
    public enum FrameFrameStiffenrerPosition
    {
        FrameTopWeb,
    }
}
