using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Shapes
{
    // Members of SurfaceBase that the space trusses use.
    public abstract partial class SurfaceBase
    {
        /// <summary>
        /// The surface's mesh (null until the surface is meshed).
        /// </summary>
        public ComputeData ComputeData { get; set; }

        public virtual ComputeData GetComputeData()
        {
            return ComputeData;
        }
    }

    /// <summary>
    /// A surface mesh: its nodes in the model and on the surface's (u, v) plane, and its element
    /// edges as node index pairs.
    /// </summary>
    public class ComputeData
    {
        public Vector3d[] Nodes { get; set; }

        public Vector2d[] UVNodes { get; set; }

        public Vector2d[] Triangles { get; set; }
    }
}
