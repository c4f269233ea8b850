namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of ChSctionPositionType as the code names them.
    /// </summary>
    public enum ChSctionPositionType
    {
        InWeb,
        OutWeb,
    }
}
