/*
 * Builds column-to-beam connections automatically from a set of objects. It collects the steel
 * columns first. Then, for every steel beam outside a truss or brace group, it checks each of the
 * beam's two ends against those columns through IsOnAxis. Every end that finds a column yields one
 * connection. That connection is taken from the single type linker made in the constructor, which
 * GetConnectionTips also exposes, and it is given the structure before it is built from the column
 * and beam.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Joins each steel beam end that stands on a steel column with the column-to-beam type; a
    /// truss's chords and members are joined by the truss creater, not here.
    /// </summary>
    public partial class ColumnToBeamAutoConnect : AutoConnectionCreaterBase
    {
        /// <summary>
        /// Set once by the constructor, with ConnectionColumnToBeam1 as the default among six
        /// allowed column-to-beam types; the same linker is used for every connection.
        /// </summary>
        ConnectionTypeLinker? tipkolonkiriş;
        public ColumnToBeamAutoConnect()
        {
            createtips();
        }
        void createtips()
        {
            tipkolonkiriş = new ConnectionTypeLinker(typeof(ConnectionColumnToBeam1),
                new[] { typeof(ConnectionColumnToBeam1), typeof(ConnectionColumnToBeam2), typeof(ConnectionColumnToBeam3), typeof(ConnectionColumnToBeamShear), typeof(ConnectionColumnToBeamHaunch), typeof(ConnectionColumnToBeamHaunchWelded2) },
                "Kolon-Kiriş Birleşimi");
        }

        public override string Caption => "Kolon Kiriş Birleşimi Otomatik Bağlantı Üretme";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new ConnectionTypeLinker?[]
            {
                tipkolonkiriş
            }.RemoveNull();
        }

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            var columns = objects.OfType<SteelColumn>().ToArray();
            // A beam with both ends on columns gives two connections, and an end on no column
            // gives none. When several columns match one end, the first column in object order
            // wins.
            return objects.OfType<SteelBeam>().Where(beam => !(beam.ParentGroup is StructureGroups.Truses.Truss || beam.ParentGroup is StructureGroups.Truses.Truss2 || beam.ParentGroup is StructureGroups.BraceGroups.BraceGroup))
                .SelectMany(beam => new[] { beam.StartPoint, beam.EndPoint }
                    .Select(end => columns.FirstOrDefault(column => IsOnAxis(column, end)))
                    .Where(column => column != null)
                    .Select(column => CreateConnection(column, beam)))
                .ToArray();
        }

        DetailBase CreateConnection(SteelColumn column, SteelBeam beam)
        {
            // When the linker's Connection is not a ConnectionColumnToBeamMid, null is returned,
            // and CreateDetailsInner puts that null into its result without filtering.
            var connection = tipkolonkiriş.Connection as ConnectionColumnToBeamMid;
            if (connection == null)
                return null;
            connection.Structure = Structure;
            connection.CreateConnection(column, beam);
            return connection;
        }
    }
}
