namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Values of WeldType as the code names them.
    /// </summary>
    public enum WeldType
    {
        Single,
        Butt,
        FilletWeld,
    }
}
