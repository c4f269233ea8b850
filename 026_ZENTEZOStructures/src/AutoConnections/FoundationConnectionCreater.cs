using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Ties column bases to isolated foundations or to multi-pane columns.
    /// </summary>
    public partial class FoundationConnectionCreater : AutoConnectionCreaterBase
    {
        ConnectionTypeLinker cte;

        public override string Caption => "Temel Kolon Bağlantıları İlişkilendirme";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new ConnectionTypeLinker?[]
            {
                 ConnectionTypeFoundation
            }.RemoveNull();
        }

        public ConnectionTypeLinker ConnectionTypeFoundation
        {
            get => cte;
            set => cte = value;
        }
    }
}
