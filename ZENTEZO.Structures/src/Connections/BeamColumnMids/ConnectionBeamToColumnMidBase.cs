namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Base of the beam-to-column connections made along the column (not at its top).
    /// </summary>
    public abstract partial class ConnectionBeamToColumnMidBase : Connection
    {
    }
}
