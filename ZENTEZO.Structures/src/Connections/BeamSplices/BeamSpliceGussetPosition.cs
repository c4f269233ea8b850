namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Values of BeamSpliceGussetPosition as the code names them.
    /// </summary>
    public enum BeamSpliceGussetPosition
    {
        Start,
        End,
    }
}
