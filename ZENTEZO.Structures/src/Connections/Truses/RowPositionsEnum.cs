namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Values of RowPositionsEnum as the code names them.
    /// </summary>
    public enum RowPositionsEnum
    {
        Left,
        Upper,
    }
}
