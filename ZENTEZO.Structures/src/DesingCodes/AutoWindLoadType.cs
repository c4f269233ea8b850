namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The standard the automatic wind load is made by (Loads.WindLoads.AutomaticWindLoad*).
    /// </summary>
    public enum AutoWindLoadType
    {
        TS498,
        EC,
        Asce,
    }
}
