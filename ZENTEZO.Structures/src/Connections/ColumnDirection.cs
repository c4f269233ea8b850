namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Values of ColumnDirection as the code names them.
    /// </summary>
    public enum ColumnDirection
    {
        StartTop,
        StartRight,
    }
}
