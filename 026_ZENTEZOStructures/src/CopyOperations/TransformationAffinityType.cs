namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// Values of TransformationAffinityType as the code names them.
    /// </summary>
    public enum TransformationAffinityType
    {
        AfineNonUniform,
    }
}
