namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of SteelBeamType as the code names them.
    /// </summary>
    public enum SteelBeamType
    {
        BRACING,
        MESH,
    }
}
