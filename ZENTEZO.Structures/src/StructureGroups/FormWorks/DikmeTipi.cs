namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// Values of DikmeTipi as the code names them.
    /// </summary>
    public enum DikmeTipi
    {
        Ana,
        Ara,
        Kenar,
        OmegaAna,
        OmegaAra,
    }
}
