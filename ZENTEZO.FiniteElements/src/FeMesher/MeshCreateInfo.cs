// FeMesher: the product's own mesher, written from what its callers in 021, ZENTEZO.Structures and ZENTEZO.Editor.General use.
namespace FeMesher
{
    /// <summary>
    /// How a surface's edges are meshed: the length one mesh segment covers, and the least and
    /// most points an edge is given.
    /// </summary>
    public class MeshCreateInfo
    {
        public double RadLength { get; set; }

        public int MinPointsCircle { get; set; }

        public int MaxPointsCircle { get; set; }
    }
}
