namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of JointWeldType as the code names them.
    /// </summary>
    public enum JointWeldType
    {
        FW,
    }
}
