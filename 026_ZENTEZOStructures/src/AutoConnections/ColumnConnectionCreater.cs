using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Splices stacked columns, either one explicit pair or a clone-based multi-pane group.
    /// </summary>
    public partial class ColumnConnectionCreater : AutoConnectionCreaterBase
    {
        ConnectionTypeLinker ctf;

        public override string Caption => "Çok Katlı Kolon Bağlantı Oluşturma";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new ConnectionTypeLinker?[]
            {
                 ConnectionTypeColumn
            }.RemoveNull();
        }
        public ConnectionTypeLinker ConnectionTypeColumn
        {
            get => ctf;
            set => ctf = value;
        }
    
    }
}
