namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Values of WeldInfoType as the code names them.
    /// </summary>
    public enum WeldInfoType
    {
        ExcludeWeld,
    }
}
