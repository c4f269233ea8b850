namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// FrameFrameCutType as the code names it; the code names no value.
    /// </summary>
    public enum FrameFrameCutType
    {
    }
}
