namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// The AISC design method a steel member is checked by: load and resistance factors (LRFD) or
    /// allowable strength (ASD), as AiscScalerValues fills its defaults for each.
    /// </summary>
    public enum AiscCodeType
    {
        Lrfd,
        Asd,
    }
}
