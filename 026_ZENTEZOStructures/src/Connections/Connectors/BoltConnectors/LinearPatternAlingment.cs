namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// LinearPatternAlingment as the code names it; the code names no value.
    /// </summary>
    public enum LinearPatternAlingment
    {
    }
}
