namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of AssemblingType as the code names them.
    /// </summary>
    public enum AssemblingType
    {
        Shop,
    }
}
