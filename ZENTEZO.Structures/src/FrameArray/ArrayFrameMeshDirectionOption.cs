namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// Values of ArrayFrameMeshDirectionOption as the code names them.
    /// </summary>
    public enum ArrayFrameMeshDirectionOption
    {
        none,
        Auto,
        Manually_Invert,
    }
}
