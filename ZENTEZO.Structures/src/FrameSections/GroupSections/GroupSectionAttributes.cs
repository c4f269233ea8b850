namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of GroupSectionAttributes as the code names them.
    /// </summary>
    public enum GroupSectionAttributes
    {
        Non_Translation,
    }
}
