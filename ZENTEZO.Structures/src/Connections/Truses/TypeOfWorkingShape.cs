namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Values of TypeOfWorkingShape as the code names them.
    /// </summary>
    public enum TypeOfWorkingShape
    {
        CopyOfParent,
    }
}
