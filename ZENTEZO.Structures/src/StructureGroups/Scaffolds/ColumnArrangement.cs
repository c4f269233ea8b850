namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of ColumnArrangement as the code names them.
    /// </summary>
    public enum ColumnArrangement
    {
        ColumnBrace,
        ColumnLBrace,
    }
}
