using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad
{
    /// <summary>
    /// The load applied to the group.
    /// </summary>
    public class YayılıGroupLoad : ShapeLoad
    {
        /// <summary>
        /// Points describing the group.
        /// </summary>
        public Vector3d[] Points { get; set; }

        /// <summary>
        /// Loads at each point
        /// </summary>
        public float[] Loads { get; set; }

        /// <summary>
        /// Direction of the load
        /// </summary>
        public YayılıLoadDirection Direction { get; set; }
    }
}
