namespace ZENTEZO.Structures.CopyOperations
{
    /// <summary>
    /// An object that the copy tools can copy.
    /// </summary>
    public interface ICopyObject
    {
        ICopyObject CreateCopy(CopyData data);
    }
}
