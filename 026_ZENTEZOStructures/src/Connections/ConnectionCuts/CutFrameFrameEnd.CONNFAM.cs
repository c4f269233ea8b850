using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members the purlin connections use on their end cuts.
    public partial class CutFrameFrameEnd
    {
        /// <summary>
        /// An end cut of the frame (of the connection's purlin when null) through the point, at
        /// the bevel angle, at the given end.
        /// </summary>
        public CutFrameFrameEnd(DetailBase connection, Frame frame, Point3d point, double angle, FrameEnds end) : this()
        {
            ParentConnection = connection;
            CutFrame = frame;
            CutPoint = point;
            CutAngle = angle;
            CutEnd = end;
        }

        public Frame CutFrame { get; set; }
        public Point3d CutPoint { get; set; }
        public double CutAngle { get; set; }
        public FrameEnds CutEnd { get; set; }

        /// <summary>
        /// True once the cut's parameters are applied to the frame.
        /// </summary>
        public bool IsParametersApplied { get; private set; }

        public void SetParametersApplied(bool applied)
        {
            IsParametersApplied = applied;
        }
    }
}
