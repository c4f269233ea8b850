namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Values of WeldGap as the code names them.
    /// </summary>
    public enum WeldGap
    {
        Middle,
        HalfArc,
    }
}
