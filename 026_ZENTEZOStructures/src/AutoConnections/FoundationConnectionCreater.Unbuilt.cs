using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from FoundationConnectionCreater.cs.
namespace ZENTEZO.Structures.AutoConnections
{
    partial class FoundationConnectionCreater
    {
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // objects must be an IFoundation[]. Only the first isolated foundation is used, and it
            // takes priority over multi-pane input.
            var items = objects as IFoundation[];
            var isolateds = items.Where(x => x is IsolatedFoundation).FirstOrDefault() as IsolatedFoundation;
            var multipanes = items.Where(x => x is SteelMultiPaneCol).FirstOrDefault() as SteelMultiPaneCol;
            if (isolateds != null)
            {
                return new DetailBase[] { CreateColumnFoundcon(isolateds.baseobj as SteelColumn, isolateds) };
            }
            else
            {
                // Only clones whose base column has ControlingBrace set are included. A base that
                // is not a SteelColumn becomes null and throws on the flag read.
                var multis = items.Where(x => (x is Clone)).Select(x => x as Clone).Where(x => (x.baseobj as SteelColumn).ControlingBrace).Select(x => x.baseobj as SteelColumn).ToArray();
                return new DetailBase[] { CreateColumnFoundcon(multis, multipanes) };
            }
        }

        /// <summary>
        /// The foundation must be a SteelBeam for GetFit. Otherwise pres1 is null.
        /// </summary>
        DetailBase CreateColumnFoundcon(SteelColumn column, IAncharableObject foundation)
        {
            SteelBeam pres1 = foundation as SteelBeam;
            var fit = pres1.GetFit(column);
            return  new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty()
                {
                    HasOutThrottle = false,
                    BasePlate = false,
                    RemovableBack = false,
                    RemovableFront = false,
                    WeldTol = new WeldTol(6, TolMod.MSZ14005),
                    TypeLinker = ConnectionTypeFoundation
                },
                ElementInfos = new ElementInfo[] { fit }

            };
        }

        /// <summary>
        /// Gives one fit per column against the same foundation. An empty column array produces a
        /// detail with no fits.
        /// </summary>
        DetailBase CreateColumnFoundcon(SteelColumn[] column, IAncharableObject foundation)
        {
            return  new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty()
                {
                    HasOutThrottle = false,
                    BasePlate = false,
                    RemovableBack = false,
                    RemovableFront = false,
                    WeldTol = new WeldTol(6, TolMod.MSZ14005),
                    TypeLinker = ConnectionTypeFoundation
                },
                ElementInfos = column.Select(x => x.GetFit(foundation) as ElementInfo).ToArray()

            };
        }

    }
}
namespace ZENTEZO.Structures.AutoConnections
{
    partial class FoundationConnectionCreater
    {
        public FoundationConnectionCreater()
        {
            CreateDefaultAutoConnect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            cte = new ConnectionTypeLinker() {
                ConnectionType = new BeamBeamConnectionType(),
                Key = "a01cte",
                Name = "Zemin Yapısına Bağlantı",
                ElementType = ConnectionElementType.ZeminBaglantisi,
                FaceType = FaceType.Train,
            };
        }

    }
}
