namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of RestraintConditions as the code names them.
    /// </summary>
    public enum RestraintConditions
    {
        RY,
        RRY,
        RX,
    }
}
