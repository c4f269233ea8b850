namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    /// <summary>
    /// EkPlatePosition as the code names it; the code names no value.
    /// </summary>
    public enum EkPlatePosition
    {
    }
}
