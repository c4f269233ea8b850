namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Values of FrameCheckOption as the code names them.
    /// </summary>
    public enum FrameCheckOption
    {
        StartNodeCheck,
        EndNodeCheck,
    }
}
