using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Double purlin fixed through a girt-purlin gusset and bolted by two plate bolt groups, with a
    /// frame end cut.
    /// </summary>
    public class PurlinConnectionDoublePlate : PurlinDoubleConnectionBase
    {

        public ConnectionParts.Others.GirtPurlinGusset Gusset { get; set; }

        public BoltFramePlate BoltSub1 { get; set; }
        public BoltFramePlate BoltSub2 { get; set; }
        public CutFrameFrameEnd EndCut { get; set; }
        public override void SetPartsInner()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        public override void SetDefaults()
        {
        }

    }
}
