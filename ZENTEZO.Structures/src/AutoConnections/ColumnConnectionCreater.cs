/*
 * Pairs steel columns that stand on one another and builds a splice detail for each pair.
 * CreateDetailsInner tests every column against every other one, and CreateColumnsplice joins each
 * pair with the connection taken from the column linker. The constructor sets that linker, and
 * ConnectionTypeColumn can replace it before details are made.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnSplices;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Splices stacked columns: each steel column that stands on the top of another.
    /// </summary>
    public partial class ColumnConnectionCreater : AutoConnectionCreaterBase
    {
        ConnectionTypeLinker ctf;
        public ColumnConnectionCreater()
        {
            CreateDefaultAutoConnect();
        }

        public override string Caption => "Çok Katlı Kolon Bağlantı Oluşturma";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new ConnectionTypeLinker?[]
            {
                 ConnectionTypeColumn
            }.RemoveNull();
        }

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            var items = objects.OfType<SteelColumn>().ToArray();
            // A bottom column is one whose end point lies within Tolerance of the top column's
            // start point. A top column with two such columns gets two splices, and a column with
            // none gets no splice.
            return items.SelectMany(top => items.Where(x => x != top && x.EndPoint.DistanceTo(top.StartPoint) < Tolerance)
                .Select(bottom => CreateColumnsplice(bottom, top))).ToArray();
        }

        DetailBase CreateColumnsplice(SteelColumn column1, SteelColumn column2)
        {
            // Yields null in place of a splice when the linker's connection is not a column
            // splice.
            if (!(ConnectionTypeColumn.Connection is ColumnSpliceBase splice))
                return null;
            splice.Structure = Structure;
            splice.CreateConnection(column1, column2);
            return splice;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            ctf = new ConnectionTypeLinker(typeof(ColumnSplice1), new[] { typeof(ColumnSplice1), typeof(ColumnSpliceWeldPlate) }, "Kolon Ek");
        }

        public ConnectionTypeLinker ConnectionTypeColumn
        {
            get => ctf;
            set => ctf = value;
        }
    
    }
}
