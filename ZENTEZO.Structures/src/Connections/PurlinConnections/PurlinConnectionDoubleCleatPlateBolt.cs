/*
 * Gives a bolted cleat plate joint for two purlins, laying one cleat per purlin through the single
 * cleat plate joint's LayCleat; SetDefaults adds nothing of its own.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class PurlinConnectionDoubleCleatPlateBolt : PurlinDoubleConnectionBase
    {
        public CutFrameFrameEnd EndCut { get; set; }
        /// <summary>
        /// Each purlin's cleat as the double cleat plate joint lays it (PurlinConnectionCleatPlate).
        /// </summary>
        public override void SetPartsInner()
        {
            // This joint goes in as the first argument and the main frame as the second for each
            // purlin, in the order SubFrame1 then SubFrame2.
            foreach (var purlin in new[] { SubFrame1, SubFrame2 })
                PurlinConnectionCleatPlate.LayCleat(this, MainFrame, purlin);
        }

        public override void SetDefaults()
        {

        }
    }
}
