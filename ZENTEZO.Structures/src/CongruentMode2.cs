namespace ZENTEZO.Structures
{
    /// <summary>
    /// Values of CongruentMode2 as the code names them.
    /// </summary>
    public enum CongruentMode2
    {
        NoEdit,
    }
}
