namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of TSectionPositionType as the code names them.
    /// </summary>
    public enum TSectionPositionType
    {
        InWeb,
        OverWeb,
        Normal,
    }
}
