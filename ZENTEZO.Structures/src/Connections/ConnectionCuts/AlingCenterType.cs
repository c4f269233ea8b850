namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Values of AlingCenterType as the code names them.
    /// </summary>
    public enum AlingCenterType
    {
        None,
    }
}
