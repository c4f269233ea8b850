using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members the purlin connections use on their end cuts.
    public partial class CutFrameFrameEnd
    {
        /// <summary>
        /// An end cut of the frame (of the connection's purlin when null) at its end on the
        /// connection's main member: it stops at the member's face, which meets it at the bevel
        /// angle the joint gives (π/2 less the purlin's angle to the member). The connection
        /// holds the cut and makes it with its parts.
        /// </summary>
        public CutFrameFrameEnd(DetailBase connection, Frame frame, Point3d point, double angle, FrameEnds end) : this()
        {
            ParentConnection = connection;
            CutFrame = frame;
            CutPoint = point;
            CutAngle = angle;
            CutEnd = end;
            Frame1 = frame ?? (connection as PurlinConnectionBase)?.SubFrame ?? (connection as PurlinDoubleConnectionBase)?.SubFrame1;
            Frame2 = (connection as PurlinConnectionBase)?.MainFrame ?? (connection as PurlinDoubleConnectionBase)?.MainFrame ?? (connection as GeneralConnection.CutWeldConnection2)?.Main;
            connection?.AddConnectionElements(this);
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
