namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// Kind of a frame end release (the code names no value).
    /// </summary>
    public enum ReleaseType
    {
    }
}
