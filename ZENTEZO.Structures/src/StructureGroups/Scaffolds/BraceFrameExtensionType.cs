namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// Values of BraceFrameExtensionType as the code names them.
    /// </summary>
    public enum BraceFrameExtensionType
    {
        higher,
        lower,
    }
}
