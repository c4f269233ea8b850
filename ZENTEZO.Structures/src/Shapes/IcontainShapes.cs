namespace ZENTEZO.Structures.Shapes
{
    /// <summary>
    /// A group built on shapes (edges, surfaces) that it can hand out.
    /// </summary>
    public interface IcontainShapes
    {
        ShapeBase[] GetShapes();
    }
}
