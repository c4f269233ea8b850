/*
 * Gives a joint for two purlins meeting at a main frame, with all its parts laid by the single
 * cleat plate joint's static LayCleat, once for each purlin, SubFrame1 first.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public class PurlinConnectionDoubleCleatPlate : PurlinDoubleConnectionBase
    {
        public CutFrameFrameEnd EndCut { get; set; }
        public override void SetPartsInner()
        {
            // Each purlin's cleat as the single cleat plate joint lays it (PurlinConnectionCleatPlate).
            foreach (var purlin in new[] { SubFrame1, SubFrame2 })
                PurlinConnectionCleatPlate.LayCleat(this, MainFrame, purlin);

        }

    }
}
