using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;



namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Double purlin form of the angle base plate joint. It has two angle bolt groups, one base
    /// plate and a frame end cut.
    /// </summary>
    public class PurlinConnectionDoubleAngleBasePlate : PurlinDoubleConnectionBase
    {
        public BoltFrameAngel BoltSub1 { get; set; }
        public BoltFrameAngel BoltSub2 { get; set; }

        public PurlinAngleBasePlate BasePlate { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        public override void SetPartsInner()
        {

        }

        public override void SetDefaults()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        /// <summary>
        /// Runs only the base sample setup. Neither bolt group nor the base plate gets sample
        /// values here.
        /// </summary>
        public override void CreateSampleConnection()
        {
            base.CreateSampleConnection();


        }
    }
}
