/*
 * Gives a one-purlin space truss joint with places for a top frame part and one frame bolt; every
 * override has an empty body, so sample creation does not call the base.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class SpaceTrussPurlinSingle : PurlinConnectionBase
    {
        public FrameTopFramePart PartFrame { get; set; }
        public BoltFrameIContainFrame Bolt { get; set; }
        public override void CreateSampleConnection()
        {


        }

        public override void SetPartsInner()
        {


        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        public override void SetDefaults()
        {
        }

        public SpaceTrussPurlinSingle()
        {
        }
    }
}
