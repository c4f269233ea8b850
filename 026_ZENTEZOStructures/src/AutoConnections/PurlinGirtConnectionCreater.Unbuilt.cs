using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.Linq;
using System.Runtime.CompilerServices;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from PurlinGirtConnectionCreater.cs.
namespace ZENTEZO.Structures.AutoConnections
{
    partial class PurlinGirtConnectionCreater
    {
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

    }
}
namespace ZENTEZO.Structures.AutoConnections
{
    partial class PurlinGirtConnectionCreater
    {
        public PurlinGirtConnectionCreater()
        {
            CreateDefaultAutoConnect();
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

    }
}
