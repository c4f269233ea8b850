using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Data that can be stored in a 3D spatial hash: it gives the box it takes up.
    /// </summary>
    public interface ISpatialHashData3d
    {
        BoundingBoxD GetBoundingBox();
    }

    /// <summary>
    /// How a bounding volume stands to another.
    /// </summary>
    public enum ContainmentType
    {
        /// <summary>
        /// The bounding volumes do not intersect.
        /// </summary>
        Disjoint,
        /// <summary>
        /// This bounding volume completely contains the given bounding volume.
        /// </summary>
        Contains,
        /// <summary>
        /// This bounding volume and the specified bounding volume overlap.
        /// </summary>
        Intersects,
    }
}
