/*
 * Builds the weld details and seat connections that hold crane runways. A CraneMacro given first
 * gets four fixed weld details between its base beams, side flanges, a column and a patch.
 * Otherwise the runway beam ends of each crane group are matched to brackets in the structure.
 * Each bracket that carries ends becomes one seat, made from the single or the dual linker.
 */
using ZENTEZO.Structures.AutoDesigns;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Cranes;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Cranes;
using ZENTEZO.Structures.Tolerance;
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
        /// <summary>
        /// When objects[0] is a CraneMacro, only that crane is handled and the rest of the array is
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // Other crane groups: their runway beams seated on their brackets.
            if (!(objects.FirstOrDefault() is CraneMacro))
                return objects.OfType<CranemakroBase>().SelectMany(CreateConnection).ToArray();
            CraneMacro crane = (CraneMacro)objects[0];
            return CreateConnection(crane);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new[] { single, dual };
        }
        /// <summary>
        /// single serves a bracket that carries one runway end, and dual serves a bracket that
        /// carries two or more. GetConnectionTips offers both, in that order.
        /// </summary>
        ConnectionTypeLinker single = new ConnectionTypeLinker(typeof(ConnectionCrane), new[] { typeof(ConnectionCrane), typeof(ConnectionCrane1) }, "Kren Kirişi Mesnedi");
        ConnectionTypeLinker dual = new ConnectionTypeLinker(typeof(ConnectionCraneDouble), new[] { typeof(ConnectionCraneDouble), typeof(ConnectionCrane2) }, "Kren Kirişi Ek Mesnedi");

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
            // The flanges are welded to Columns[1], so the crane needs at least two columns. info1
            // and info2 also need at least two side flanges.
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
            // All four details use WeldTol 6 under MSZ14005. The order is fixed: base beams to
            // flange 0, base beams to flange 1, flanges to column, flanges to patch.
            return new DetailBase[] { info1, info2, detail3, detail4 };
        }
        /// <summary>
        /// Each runway beam end resting on a bracket (a steel beam whose axis lies (hb + hc) / 2
        /// below the end, the end within its flange width); the ends over one bracket make one
        /// seat, with the steel column the bracket stands out of.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailBase[] CreateConnection(CranemakroBase crane)
        {
            // Missing left or right frames count as empty, and only the steel beams among them are
            // runway beams.
            var runway = (crane.GetleftFrames() ?? new Frame[0]).Concat(crane.GetRightFrames() ?? new Frame[0]).OfType<SteelBeam>().ToArray();
            // Every other steel beam in the structure is a bracket candidate.
            var brackets = Structure.Elements.OfType<SteelBeam>().Except(runway).ToArray();
            var columns = Structure.Elements.OfType<SteelColumn>().ToArray();
            // For example, with a bracket 300 high and a runway beam 500 high, the end is moved
            // 400 against the bracket's DirectionZ and must then lie within half the bracket width
            // of the bracket's axis. The first bracket that passes wins, and ends with no bracket
            // are dropped. Ends are grouped by bracket, so two beams meeting over one bracket make
            // one seat.
            return runway.SelectMany(beam => new[] { beam.StartPoint, beam.EndPoint }.Select(end => (beam, bracket: brackets.FirstOrDefault(b =>
                    DistanceToAxis(b, end - b.DirectionZ * ((((Frame)b).Height + ((Frame)beam).Height) / 2)) <= ((Frame)b).Width / 2))))
                .Where(e => e.bracket != null).GroupBy(e => e.bracket)
                .Select(g => CreateSeat(columns.FirstOrDefault(c => IsOnAxis(c, g.Key.StartPoint) || IsOnAxis(c, g.Key.EndPoint)), g.Key, g.Select(e => e.beam).ToArray()))
                .ToArray();
        }
        DetailBase CreateSeat(SteelColumn column, SteelBeam bracket, SteelBeam[] beams)
        {
            // Only the first two beams of a group reach the connection, and the second is null for
            // a single seat. A connection of neither seat type is returned without
            // CreateConnection being called on it.
            var connection = (beams.Length > 1 ? dual : single).Connection;
            connection.Structure = Structure;
            if (connection is ConnectionCraneBase seat)
                seat.CreateConnection(column, bracket, beams[0], beams.ElementAtOrDefault(1));
            else
                (connection as ConnectionCrane)?.CreateConnection(column, bracket, beams[0]);
            return connection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CraneConnectionCreater()
        {
        }
    }
}
