namespace ZENTEZO.Structures
{
    /// <summary>
    /// A user option that is decided automatically or set to yes or no.
    /// </summary>
    public enum AutoYesNo
    {
        Auto = 0,
        Yes = 1,
        No = 2,
    }
}
