/*
 * Gives a two-purlin space truss joint with places for a top frame part and two frame bolts; every
 * override has an empty body, so sample creation does not reach the base.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class SpaceTrussPurlinDouble : PurlinDoubleConnectionBase
    {
        public FrameTopFramePart PartFrame { get; set; }
        public BoltFrameIContainFrame Bolt1 { get; set; }
        public BoltFrameIContainFrame Bolt2 { get; set; }
        public override void CreateSampleConnection()
        {


        }

        public override void SetPartsInner()
        {



        }

        public override void SetDefaults()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        public SpaceTrussPurlinDouble()
        {
        }
    }
}
