namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    /// <summary>
    /// ShearPlatePosition as the code names it; the code names no value.
    /// </summary>
    public enum ShearPlatePosition
    {
    }
}
