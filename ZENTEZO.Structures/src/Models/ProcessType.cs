namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// Values of ProcessType as the code names them.
    /// </summary>
    public enum ProcessType
    {
        normal,
        isexactcutting,
        simplecutting,
    }
}
