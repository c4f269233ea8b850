using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Joins two purlins to a frame through bolted angles. It carries two angle bolt groups, a
    /// second angle and a frame end cut.
    /// </summary>
    public class PurlinConnectionDoubleAngleBolt : PurlinDoubleConnectionBase
    {
        public BoltFrameAngel BoltSub1 { get; set; }
        public BoltFrameAngel BoltSub2 { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        public ConnectionParts.Angles.PartAngleAsık angel2 { get; set; }
        /// <summary>
        /// Starts true, so a new instance assumes angles on both sides until this is set otherwise.
        /// </summary>
        public bool IsTwoSideAngle { get; set; } = true;
        public override void SetPartsInner()
        {


        }

        public override void SetDefaults()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }
    }
}
