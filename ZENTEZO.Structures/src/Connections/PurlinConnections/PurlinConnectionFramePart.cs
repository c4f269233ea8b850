/*
 * Gives a one-purlin joint with places for a girt frame part and one frame bolt; part building,
 * sample creation and defaults have empty bodies, and the FEM model info is null.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class PurlinConnectionFramePart : PurlinConnectionBase
    {
        public GirtFramePart PartFrame { get; set; }
        public BoltFrameIContainFrame Bolt { get; set; }
        public override void SetPartsInner()
        {

        }
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
        public override void CreateSampleConnection()
        {

        }
        public override void SetDefaults()
        {
        }


    }
}
