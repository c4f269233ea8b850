using System.Collections.Generic;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public abstract partial class PurlinConnectionBase
    {
        /// <summary>
        /// Offset of the purlin from the main frame's top, and the purlin's angle to the main
        /// frame (0: square).
        /// </summary>
        public double gooffset { get; set; }

        public double purlinAngle { get; set; }

        /// <summary>
        /// The points the connection joins its frames at.
        /// </summary>
        public List<Point3d> ConnectionPoints { get; set; } = new List<Point3d>();
    }
}
