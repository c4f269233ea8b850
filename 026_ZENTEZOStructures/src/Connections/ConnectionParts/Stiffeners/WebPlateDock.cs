namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// WebPlateDock as the code names it; the code names no value.
    /// </summary>
    public enum WebPlateDock
    {
    }
}
