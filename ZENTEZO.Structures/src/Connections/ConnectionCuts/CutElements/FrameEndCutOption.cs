namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    /// <summary>
    /// Values of FrameEndCutOption as the code names them.
    /// </summary>
    public enum FrameEndCutOption
    {
        BoundNodeParalel,
        AutoBoundNodeParalel,
    }
}
