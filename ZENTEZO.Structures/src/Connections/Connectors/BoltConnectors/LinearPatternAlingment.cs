namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Where a linear bolt pattern is aligned along its direction: the values the code names (the
    /// anchor location editor aligns a pattern to the left along X and up along Y).
    /// </summary>
    public enum LinearPatternAlingment
    {
        Left, Up
    }
}
