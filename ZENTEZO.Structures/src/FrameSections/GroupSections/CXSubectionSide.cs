namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of CXSubectionSide as the code names them.
    /// </summary>
    public enum CXSubectionSide
    {
        Side1,
    }
}
