namespace ZENTEZO.Structures.Details
{
    /// <summary>
    /// Values of ConstraintTypeEnum as the code names them.
    /// </summary>
    public enum ConstraintTypeEnum
    {
        SameLocals,
        SameSurface,
    }
}
