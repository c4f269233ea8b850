namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// GussetPlatePlateDock as the code names it; the code names no value.
    /// </summary>
    public enum GussetPlatePlateDock
    {
    }
}
