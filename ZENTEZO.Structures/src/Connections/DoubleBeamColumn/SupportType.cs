namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    /// Values of SupportType as the code names them.
    /// </summary>
    public enum SupportType
    {
        PerpendicularChildIsClosest,
        PerpendicularChildIsNotClosest,
    }
}
