namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of SlabType as the code names them.
    /// </summary>
    public enum SlabType
    {
        BeamSheeting,
        PlatformSheeting,
    }
}
