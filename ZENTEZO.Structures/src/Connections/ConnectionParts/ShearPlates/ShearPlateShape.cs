namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    /// <summary>
    /// ShearPlateShape as the code names it; the code names no value.
    /// </summary>
    public enum ShearPlateShape
    {
    }
}
