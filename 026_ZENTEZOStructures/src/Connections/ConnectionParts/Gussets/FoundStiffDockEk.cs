namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// FoundStiffDockEk as the code names it; the code names no value.
    /// </summary>
    public enum FoundStiffDockEk
    {
    }
}
