using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// A connection surface of a model: its corner points and its normal.
    /// </summary>
    public abstract class ConSurfaceBase
    {
        public Vector3d Normal { get; set; }

        public Vector3d[] Points { get; set; }
    }
}
