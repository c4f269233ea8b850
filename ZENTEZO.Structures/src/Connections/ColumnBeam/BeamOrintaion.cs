namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Values of BeamOrintaion as the code names them.
    /// </summary>
    public enum BeamOrintaion
    {
        Bottom,
    }
}
