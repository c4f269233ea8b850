namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Values of RotateDgree as the code names them.
    /// </summary>
    public enum RotateDgree
    {
        R90,
        R270,
    }
}
