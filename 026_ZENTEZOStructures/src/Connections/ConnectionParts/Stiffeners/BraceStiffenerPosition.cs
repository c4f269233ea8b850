namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// BraceStiffenerPosition as the code names it; the code names no value.
    /// </summary>
    public enum BraceStiffenerPosition
    {
    }
}
