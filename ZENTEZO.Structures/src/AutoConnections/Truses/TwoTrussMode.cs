namespace ZENTEZO.Structures.AutoConnections.Truses
{
    /// <summary>
    /// Values of TwoTrussMode as the code names them.
    /// </summary>
    public enum TwoTrussMode
    {
        Crossmembers,
    }
}
