namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Values of DirectionOnPlate as the code names them.
    /// </summary>
    public enum DirectionOnPlate
    {
        LeftUp,
        RightDown,
        LeftDown,
    }
}
