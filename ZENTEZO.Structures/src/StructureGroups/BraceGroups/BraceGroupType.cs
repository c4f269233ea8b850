namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    /// <summary>
    /// The kinds of brace the brace editor offers.
    /// </summary>
    public enum BraceGroupType
    {
        Short,
        Diagonal,
        Depressed
    }
}
