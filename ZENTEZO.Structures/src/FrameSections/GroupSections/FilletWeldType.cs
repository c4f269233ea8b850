namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of FilletWeldType as the code names them.
    /// </summary>
    public enum FilletWeldType
    {
        Concavex,
    }
}
