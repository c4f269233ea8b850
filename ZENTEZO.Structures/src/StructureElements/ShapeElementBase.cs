namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Base of the elements built from a shape (walls, doors, plates, sheeting, shear walls).
    /// </summary>
    public abstract partial class ShapeElementBase : StructureElement
    {
    }
}
