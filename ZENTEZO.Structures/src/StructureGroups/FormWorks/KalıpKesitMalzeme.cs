namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// Material of a formwork section (bearer, joist, column clamp).
    /// </summary>
    public enum KalıpKesitMalzeme
    {
        Ahşap,
        Çelik,
        Alüminyum,
    }
}
