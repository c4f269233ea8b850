namespace ZENTEZO.Structures.Alings
{
    /// <summary>
    /// Which constraint of an aligner is applied first (the code names no value).
    /// </summary>
    public enum ConstarintPriority
    {
    }
}
