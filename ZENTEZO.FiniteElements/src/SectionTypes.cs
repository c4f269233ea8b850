namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// The kind of section a swept body takes (the scaffold planks sweep an I section).
    /// </summary>
    public enum SectionTypes
    {
        IBeam,
    }
}
