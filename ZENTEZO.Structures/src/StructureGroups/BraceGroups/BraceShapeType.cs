namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    /// <summary>
    /// Geometric layout pattern used when generating braces.
    /// </summary>
    public enum BraceShapeType
    {
        Çapraz,
        KüçükV,
        BüyükV,
        Önyatık,
        AltYatık,
        YukarıV,
        AşagıV,
        Zigzag,
        ZigzagTers,
        // A brace laid as a template of hollow section members.
        HSS

    }
}
