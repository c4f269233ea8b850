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

        /// <summary>
        /// Level of the connection's constraint (how strongly its parts follow the frames).
        /// </summary>
        public int ConstraintLevel { get; private set; }

        /// <summary>
        /// Sets the constraint at the given level.
        /// </summary>
        protected void SetConstraint(int level, ConctraintFeedBack feedback)
        {
            ConstraintLevel = level;
            if (feedback != null)
                feedback.Level = level;
        }
    }
}
