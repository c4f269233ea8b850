using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Cranes;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media.TextFormatting;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Crane runway support welds.
    /// </summary>
    public class CraneConnectionCreater : AutoConnectionCreaterBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // Throws if objects[0] is not a CraneMacro.
            CraneMacro crane = (CraneMacro)objects[0];
            CreateConnection(crane);
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return null;
        }

        public override string Caption => "Kren Bağlamtı Oluşturma";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailBase[] CreateConnection(CraneMacro crane)
        {
            // Each horizontal base beam is fitted to the first side flange, and info2 does the
            // same for the second.
            DetailBase info1 = new DetailBase()
            {
                ElementInfos = crane.HorizontalBaseBeams.Select(x => x.GetFit(crane.HorizontalBaseSideFlanges[0])).ToArray(),
                OtherSideProperty = new OtherSideProperty()
                {
                    WeldTol = new WeldTol(6, TolMod.MSZ14005)
                }

            };
            DetailBase info2 = new DetailBase()
            {
                ElementInfos = crane.HorizontalBaseBeams.Select(x => x.GetFit(crane.HorizontalBaseSideFlanges[1])).ToArray(),
                OtherSideProperty = new OtherSideProperty()
                {
                    WeldTol = new WeldTol(6, TolMod.MSZ14005)
                }
            };
            DetailBase detail3 =
            new DetailBase()
            {
                ElementInfos = crane.HorizontalBaseSideFlanges.Select(x => x.GetFit(crane.Columns[1])).ToArray(),
                OtherSideProperty = new OtherSideProperty()
                {
                    WeldTol = new WeldTol(6, TolMod.MSZ14005)
                }
            };
            DetailBase detail4 =
            new DetailBase()
            {
                ElementInfos = crane.HorizontalBaseSideFlanges.Select(x => x.GetFit(crane.CraneMesnetPrensibPatch)).ToArray(),
                OtherSideProperty = new OtherSideProperty()
                {
                    WeldTol = new WeldTol(6, TolMod.MSZ14005)
                }
            };
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CraneConnectionCreater()
        {
        }
    }
}
