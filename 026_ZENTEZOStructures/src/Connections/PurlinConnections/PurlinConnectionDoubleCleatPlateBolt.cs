using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Double purlin joined by a bolted cleat plate. Beyond the double purlin base, it adds only a
    /// frame end cut.
    /// </summary>
    public class PurlinConnectionDoubleCleatPlateBolt : PurlinDoubleConnectionBase
    {
        public CutFrameFrameEnd EndCut { get; set; }
        public override void SetPartsInner()
        {

        }

        public override void SetDefaults()
        {

        }
    }
}
