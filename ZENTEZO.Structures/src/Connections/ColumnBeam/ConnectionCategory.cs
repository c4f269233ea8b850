namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Values of ConnectionCategory as the code names them.
    /// </summary>
    public enum ConnectionCategory
    {
        ColumnBeam,
    }
}
