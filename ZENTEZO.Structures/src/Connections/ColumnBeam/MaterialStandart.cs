namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Values of MaterialStandart as the code names them.
    /// </summary>
    public enum MaterialStandart
    {
        S355,
    }
}
