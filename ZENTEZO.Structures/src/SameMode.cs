namespace ZENTEZO.Structures
{
    /// <summary>
    /// Values of SameMode as the code names them.
    /// </summary>
    [System.Flags]
    public enum SameMode
    {
        A = 1,
        B = 2,
        C = 4,
        D = 8,
        DesignStructures = 16,
    }
}
