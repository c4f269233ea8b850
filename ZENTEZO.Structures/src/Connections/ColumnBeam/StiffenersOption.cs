namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Values of StiffenersOption as the code names them.
    /// </summary>
    public enum StiffenersOption
    {
        Topflange,
        Auto,
    }
}
