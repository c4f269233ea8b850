namespace ZENTEZO.Structures
{
    /// <summary>
    /// Values of GroupMode as the code names them.
    /// </summary>
    public enum GroupMode
    {
        Group,
    }
}
