/*
 * Gives a two-purlin joint with places for a girt frame part, two frame bolts and an end cut.
 * SetPartsInner builds no parts, GetFemModelInfoInner hands back null, and sample creation goes on
 * to the base.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class PurlinConnectionDoubleFramePart : PurlinDoubleConnectionBase
    {

        public GirtFramePart PartFrame { get; set; }
        public BoltFrameIContainFrame Bolt1 { get; set; }
        public BoltFrameIContainFrame Bolt2 { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        public override void SetPartsInner()
        {
        }
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // Null is handed back in place of a FEM model description for this joint.
            return null;
        }

        public override void CreateSampleConnection()
        {

            base.CreateSampleConnection();
        }
        public override void SetDefaults()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }
    }
}
