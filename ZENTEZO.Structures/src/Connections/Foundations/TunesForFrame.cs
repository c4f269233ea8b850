namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Values of TunesForFrame as the code names them.
    /// </summary>
    public enum TunesForFrame
    {
        BottomWeb,
        TopWeb,
    }
}
