namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    /// <summary>
    /// Vertical alignment of brace frames relative to their reference.
    /// </summary>
    public enum BraceFrameAlingType
    {
        Top,
        Bottom,
        Center


    }
}
