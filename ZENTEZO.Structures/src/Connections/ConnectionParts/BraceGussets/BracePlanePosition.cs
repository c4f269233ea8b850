namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    /// <summary>
    /// Values of BracePlanePosition as the code names them.
    /// </summary>
    public enum BracePlanePosition
    {
        Undefined,
    }
}
