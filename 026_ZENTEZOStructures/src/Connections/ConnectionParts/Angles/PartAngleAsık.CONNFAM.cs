using ZENTEZO.Structures.Connections.PurlinConnections;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    // Members the purlin connections use on their angles.
    public partial class PartAngleAsık
    {
        /// <summary>
        /// An angle of the given connection.
        /// </summary>
        public PartAngleAsık(DetailBase connection) : this()
        {
            ParentConnection = connection;
        }

        /// <summary>
        /// The angle profile.
        /// </summary>
        public AngleProfile Section { get; set; }

        /// <summary>
        /// Where the angle lies: its leg length, its offset across the frame, and its depth.
        /// </summary>
        public double LineLength { get; private set; }
        public double LineOffset { get; private set; }
        public double LineDepth { get; private set; }

        public void SetLineType(double length, double offset, double depth)
        {
            LineLength = length;
            LineOffset = offset;
            LineDepth = depth;
        }
    }
}
