namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// An axis along which parts are sorted for naming.
    /// </summary>
    public enum NamingDirection
    {
        X,
        Y,
        Z,
    }
}
