namespace ZENTEZO.Structures.AutoConnections.Truses
{
    /// <summary>
    /// Values of ConnectionFaceType as the code names them.
    /// </summary>
    public enum ConnectionFaceType
    {
        Back,
        Front,
    }
}
