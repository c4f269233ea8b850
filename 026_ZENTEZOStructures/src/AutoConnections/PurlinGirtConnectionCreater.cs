using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Purlin and girt joints: one detail over all connections with the normal linker, plus one
    /// limited to multi-parent joints with the multi-part linker.
    /// </summary>
    public partial class PurlinGirtConnectionCreater : AutoConnectionCreaterBase
    {
        ConnectionTypeLinker ctg;
        ConnectionTypeLinker cth;
        ConnectionTypeLinker cti;
        ConnectionTypeLinker ctj;

        public override string Caption => "Gordon Pürlin Bağlantıları Otomatik Oluşturma";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return GetNotNullArray();
        }


        public override ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return base.GetConstraints(objects);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnection(PurlinGirtBase gurup)
        {
            return new Connection[] { };
        }
        public ConnectionTypeLinker ConnectionType { get => ctg; set => ctg = value; }
        public ConnectionTypeLinker ConnectionTypeDouble { get => cth; set => cth = value; }
        public ConnectionTypeLinker ConnectionTypeOuter { get => cti; set => cti = value; }
        public ConnectionTypeLinker ConnectionDoubleTypeOuter { get => ctj; set => ctj = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ControlConnectivity(PurlinGirtBase[] objects)
        {
        }

    }
}
