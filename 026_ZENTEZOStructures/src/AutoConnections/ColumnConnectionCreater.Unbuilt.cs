using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Runtime.CompilerServices;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from ColumnConnectionCreater.cs.
namespace ZENTEZO.Structures.AutoConnections
{
    partial class ColumnConnectionCreater
    {
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            var items = objects as SteelColumn[];
            // Exactly two columns are spliced directly, in the given order. Any other count goes
            // to the clone path.
            if (items.Length == 2)
            {
                return new DetailBase[] { CreateColumnsplice(items[0], items[1]) };
            }
            else
            {
                var multi = items.Where(x => (x is Clone)).Select(x => x as Clone).Where(x => (x.baseobj as SteelColumn).ControlingBrace).ToArray();
                var multiarray = multi.Select(x => x.baseobj as SteelColumn).ToArray();
                // Only the first controlling clone is spliced to its parent column. If no clone
                // has ControlingBrace set, multi[0] throws.
                var multis = new DetailBase[] { CreateColumnsplice(multi[0].GetCrtParent<SteelColumn>(), multiarray[0]) };
                return multis;
            }
        }

        DetailBase CreateColumnsplice(SteelColumn column1, SteelColumn column2)
        {
            return new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty()
                {
                    WeldTol = new WeldTol(6, TolMod.MSZ14005),
                    TypeLinker = ConnectionTypeColumn
                },
                ElementInfos = new ElementInfo[]
                {
                    column1.GetFit(column2)
                }
            };
        }

    }
}
namespace ZENTEZO.Structures.AutoConnections
{
    partial class ColumnConnectionCreater
    {
        public ColumnConnectionCreater()
        {
            CreateDefaultAutoConnect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            ctf = new ConnectionTypeLinker() { Key = "a01ctf", Name = "Kolon Ek" ,
            ElementType = ZENTEZO.Structures.Connections.ConnectionElementType.Ekleme,
            FaceType=FaceType.Train,
                ConnectionType = new Connections.BeamBeam.BeamBeamConnectionType()
            };
        }

    }
}
