namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Values of FrameActionType as the code names them.
    /// </summary>
    public enum FrameActionType
    {
        Prayer,
    }
}
