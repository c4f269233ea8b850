namespace ZENTEZO.Structures.DesingCodes.Imperfections
{
    /// <summary>
    /// The bow (member) imperfection shape the imperfection loads are made for.
    /// </summary>
    public enum BowImperfectionType
    {
    }
}
