namespace ZENTEZO.Structures.StructureElements.DataStructure
{
    /// <summary>
    /// Values of FrameTypes as the code names them.
    /// </summary>
    public enum FrameTypes
    {
        Beam,
        Column,
        Brace,
    }
}
