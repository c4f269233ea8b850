namespace ZENTEZO.Structures.StructureGroups
{
    /// <summary>
    /// Values of GeometryConstarintType as the code names them.
    /// </summary>
    public enum GeometryConstarintType
    {
        Position,
    }
}
