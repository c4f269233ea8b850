// FeMesher: the product's own mesher, written from what its callers in 021, 026 and 009 use.
namespace FeMesher
{
    /// <summary>
    /// How a surface is meshed: the length of one mesh step along its edges.
    /// </summary>
    public class MeshCreateInfo
    {
        public double StepLenght { get; set; }
    }
}
