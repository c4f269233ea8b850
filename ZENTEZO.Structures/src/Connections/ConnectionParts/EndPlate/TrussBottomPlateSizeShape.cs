namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// Values of TrussBottomPlateSizeShape as the code names them.
    /// </summary>
    public enum TrussBottomPlateSizeShape
    {
        Rectangle,
    }
}
