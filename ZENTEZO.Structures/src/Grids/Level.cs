using System;

namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// A height level of the model: a node lying on it takes its story name and number.
    /// </summary>
    public class Level
    {
        public string Name { get; set; }

        /// <summary>
        /// Number of the story.
        /// </summary>
        public int Fenokstu { get; set; }

        public double BaseHeight { get; set; }

        /// <summary>
        /// This level when z lies on it within the tolerance, else null.
        /// </summary>
        public Level GetLevel(double z, double tolerance)
        {
            return Math.Abs(z - BaseHeight) <= tolerance ? this : null;
        }
    }
}
