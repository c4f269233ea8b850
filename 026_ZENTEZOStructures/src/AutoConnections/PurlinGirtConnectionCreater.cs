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
        public PurlinGirtConnectionCreater()
        {
            CreateDefaultAutoConnect();
        }

        public override string Caption => "Gordon Pürlin Bağlantıları Otomatik Oluşturma";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return GetNotNullArray();
        }

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // The whole array must be a PurlinGirtBase[]. Only objects[0] produces connections.
            ControlConnectivity(objects as PurlinGirtBase[]);
            Connection[] connections = CreateConnection(objects[0] as PurlinGirtBase);
            DetailBase detail = new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty() { BasePlate = false, Filler = false, HasOutThrottle = false, RemovableBack = false, RemovableFront = false,
                    WeldTol=new WeldTol(5,TolMod.MSZ14005),
                    TypeLinker= ConnectionType,
                },
                ElementInfos = connections.Select(x => x as ElementInfo).ToArray()
            };
            DetailBase detail1 = new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty()
                {
                    BasePlate = false,
                    Filler = false,
                    HasOutThrottle = false,
                    RemovableBack = false,
                    RemovableFront = false,
                    WeldTol = new WeldTol(5, TolMod.MSZ14005),
                    TypeLinker = ConnectionTypeDouble,
                },
                ElementInfos = connections.Where(x=>x.Parents.Length>1).Select(x => x as ElementInfo).ToArray()
            };
            // Sets @class as a side effect each time details are created.
            @class = "Gurup Bağlantı";
            return new DetailBase[] { detail, detail1 };
        }

        public override ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return base.GetConstraints(objects);
        }

        /// <summary>
        /// Four linkers pair Train and Flank faces with the single and multi-part variants. All are
        /// fixed element type, and each is told apart by its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            ctg = new ConnectionTypeLinker
            {
                ConnectionType = new Structures.Connections.BeamBeam.BeamBeamConnectionType(),
                Key = "abcctg",
                Name = "Normal Mafsallı",
                ElementType = ConnectionElementType.Sabit,
                FaceType=FaceType.Train,
            };
            cth = new ConnectionTypeLinker
            {
                ConnectionType = new Structures.Connections.BeamBeam.BeamBeamConnectionType(),
                 Key="abcgth",
                  Name="Çok Parçalı Mafsallı",
                  ElementType= ConnectionElementType.Sabit,
                FaceType= FaceType.Train,
            };
            cti = new ConnectionTypeLinker
            {
                ConnectionType = new Structures.Connections.BeamBeam.BeamBeamConnectionType(),
                Key = "bbcctg",
                Name = "Sağlamlaştırılmış Mafsallı",
                ElementType = ConnectionElementType.Sabit,
                FaceType = FaceType.Flank,
            };
            ctj = new ConnectionTypeLinker
            {
                ConnectionType = new Structures.Connections.BeamBeam.BeamBeamConnectionType(),
                Key = "bbbctg",
                Name = "Sağlamlaştırılmış Çok Parçalı Mafsallı",
                ElementType = ConnectionElementType.Sabit,
                FaceType = FaceType.Flank,
            };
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
