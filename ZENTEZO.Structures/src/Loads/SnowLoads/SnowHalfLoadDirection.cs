namespace ZENTEZO.Structures.Loads.SnowLoads
{
    /// <summary>
    /// Values of SnowHalfLoadDirection as the code names them.
    /// </summary>
    public enum SnowHalfLoadDirection
    {
        X,
    }
}
