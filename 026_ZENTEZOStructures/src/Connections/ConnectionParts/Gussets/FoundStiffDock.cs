namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// FoundStiffDock as the code names it; the code names no value.
    /// </summary>
    public enum FoundStiffDock
    {
    }
}
