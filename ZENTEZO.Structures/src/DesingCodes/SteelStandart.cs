namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Steel design standard a steel code designs by; None where a code names none.
    /// </summary>
    public enum SteelStandart
    {
        None,
        AISC,
    }
}
