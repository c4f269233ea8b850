namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The standard the automatic snow load is made by (Loads.SnowLoads.AutomaticSnowLoad*).
    /// </summary>
    public enum AutoSnowLoadType
    {
        TS498,
        EN,
        Asce,
    }
}
