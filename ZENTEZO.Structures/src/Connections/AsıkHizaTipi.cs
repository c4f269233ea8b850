namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Purlin alignment type the ConnectionTemplate purlin finders take; the code names no value.
    /// </summary>
    public enum AsıkHizaTipi
    {
    }
}
