namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// WeldPartCreateType as the code names it; the code names no value.
    /// </summary>
    public enum WeldPartCreateType
    {
    }
}
