using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Single purlin fixed with an angle, its bolt group and a base plate.
    /// </summary>
    public class PurlinConnectionAngleBasePlate : PurlinConnectionBase
    {
        public PartAngleAsık angel { get; set; }
        public BoltFrameAngel Bolt { get; set; }
        public PurlinAngleBasePlate BasePlate { get; set; }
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
        /// Keeps the base sample setup unchanged. The angle, bolt and plate get no sample values
        /// here.
        /// </summary>
        public override void CreateSampleConnection()
        {
            base.CreateSampleConnection();
        }

    }
}
