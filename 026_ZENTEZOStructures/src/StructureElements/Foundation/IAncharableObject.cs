namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// A concrete element that anchor bolts can be set into.
    /// </summary>
    public interface IAncharableObject
    {
    }
}
