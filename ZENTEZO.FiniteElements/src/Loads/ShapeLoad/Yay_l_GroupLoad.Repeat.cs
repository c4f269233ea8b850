/*
 * Stores point and load arrays with a direction as a kind of ShapeLoad.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad
{
    public class YayılıGroupLoad : ShapeLoad
    {
        /// <summary>
        /// Starts null; assign before reading.
        /// </summary>
        public Vector3d[] Points { get; set; } = null!;
        public float[] Loads { get; set; } = null!;
        public YayılıLoadDirection Direction { get; set; } = null!;
    }
}
