namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// Values of ResultMode as the code names them.
    /// </summary>
    public enum ResultMode
    {
        OnlyEnable,
    }
}
