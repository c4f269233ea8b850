namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The earthquake code a group's earthquake designer works by.
    /// </summary>
    public enum DepremStandart
    {
        TDY2007,
        TBDY2018,
        EC8,
    }
}
