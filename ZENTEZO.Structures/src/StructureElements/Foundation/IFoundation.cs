namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// A foundation element (single, continuous, mat).
    /// </summary>
    public interface IFoundation
    {
    }
}
