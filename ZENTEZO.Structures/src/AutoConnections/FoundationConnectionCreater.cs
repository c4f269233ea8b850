/*
 * Finds the foot columns among the given objects and ties each one to a foundation through the
 * foundation linker's connection. Columns that stand on one isolated foundation are grouped by it
 * and share one connection. A foot column with no such foundation gets a new concrete block of its
 * own. CreateColumnFoundcon sets the structure and defaults on the connection before creating it.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Ties column bases to isolated foundations or to multi-pane columns.
    /// </summary>
    public partial class FoundationConnectionCreater : AutoConnectionCreaterBase
    {
        ConnectionTypeLinker cte;
        public FoundationConnectionCreater()
        {
            CreateDefaultAutoConnect();
        }

        public override string Caption => "Temel Kolon Bağlantıları İlişkilendirme";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new ConnectionTypeLinker?[]
            {
                 ConnectionTypeFoundation
            }.RemoveNull();
        }
        /// <summary>
        /// The steel columns among the objects that stand on no other column get a column base:
        /// the columns on one isolated foundation share one base, a column on no foundation gets
        /// its own concrete block.
        /// </summary>
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            var columns = objects.OfType<SteelColumn>().ToArray();
            // Foundations from the objects and from the structure are merged without duplicates.
            // With no structure, only the objects count.
            var items = objects.OfType<IFoundation>().Concat(Structure?.Elements.OfType<IFoundation>() ?? new IFoundation[0]).Distinct().ToArray();
            // A column is a foot when no other column ends within Tolerance of its start point.
            var bases = columns.Where(x => !columns.Any(c => c != x && c.EndPoint.DistanceTo(x.StartPoint) < Tolerance)).ToArray();
            // Only FoundationSingle items group the columns, matched on X and Y within Tolerance
            // regardless of height. Columns with no match fall into one group with a null key.
            var isolateds = bases.GroupBy(x => items.OfType<FoundationSingle>().FirstOrDefault(f => Math.Abs(f.X - x.StartPoint.X) < Tolerance && Math.Abs(f.Y - x.StartPoint.Y) < Tolerance));
            // The null group is split so that each of its columns gets its own cuboid 500 high. A
            // matched group gets one connection for all of its columns.
            return isolateds.SelectMany(g => g.Key == null
                ? g.Select(x => CreateColumnFoundcon(x, new CuboidConcreteElement { Height = 500 }))
                : new[] { CreateColumnFoundcon(g.ToArray(), g.Key) }).ToArray();
        }

        DetailBase CreateColumnFoundcon(SteelColumn column, IAncharableObject foundation)
        {
            return CreateColumnFoundcon(new[] { column }, foundation);
        }

        /// <summary>
        /// One base of the linker's connection type under all the columns, set into the
        /// foundation.
        /// </summary>
        DetailBase CreateColumnFoundcon(SteelColumn[] column, IAncharableObject foundation)
        {
            var connection = ConnectionTypeFoundation.Connection as Connection;
            if (connection == null)
                return null;
            connection.Structure = Structure;
            // Structure is assigned before SetDefaults and CreateConnection run on the connection.
            connection.SetDefaults();
            switch (connection)
            {
                case ConnectionCFBase cf: cf.CreateConnection(column, foundation); break;
                case ConnectionCFCircleBase circle: circle.CreateConnection(column, foundation); break;
                // Any other connection type yields a null detail.
                default: return null;
            }
            return connection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            // ConnectionCF1 is the default among the seven types the linker allows.
            cte = new ConnectionTypeLinker(typeof(ConnectionCF1),
                new[] { typeof(ConnectionCF1), typeof(ConnectionCF2), typeof(ConnectionCFAngle), typeof(ConnectionCFHac), typeof(ConnectionCFCircle), typeof(ConnectionCFCircleGusset), typeof(ConnectionCFKutu) },
                "Zemin Yapısına Bağlantı");
        }
        public ConnectionTypeLinker ConnectionTypeFoundation
        {
            get => cte;
            set => cte = value;
        }
    }
}
