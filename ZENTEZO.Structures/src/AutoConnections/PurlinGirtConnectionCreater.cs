/*
 * Turns purlin and girt groups into hinged joint connections. CreateDetailsInner first fills in
 * missing main frame lists, then CreateConnection asks each group for its joints. A joint is outer
 * when it holds the group's first or last frame, and it is handed to a PurlinGirtConnectionInfo
 * with the outer or inner pair of linkers. That info makes a single joint for one sub frame and a
 * double joint for more.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Purlin and girt joints: a single joint where one purlin ends on a main frame, a double
    /// (multi-part) joint where two purlins end at the same point of it; the first and last
    /// purlins of a group take the outer types.
    /// </summary>
    public partial class PurlinGirtConnectionCreater : AutoConnectionCreaterBase
    {
        /// <summary>
        /// ctg and cth are the single and double linkers for inner joints, and cti and ctj are the
        /// same for outer joints.
        /// </summary>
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


        public override ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return base.GetConstraints(objects);
        }

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            var groups = objects.OfType<PurlinGirtBase>().ToArray();
            // Groups without main frames get them here, before their joints are sought.
            ControlConnectivity(groups);
            return CreateConnection(groups);
        }

        /// <summary>
        /// Normal and multi-part types for inner purlins, reinforced ones for the outer purlins;
        /// all hinged, told apart by their definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            var singles = new[] { typeof(PurlinConnectionAngle), typeof(PurlinConnectionAngleBolt), typeof(PurlinConnectionPlate), typeof(PurlinConnectionCleatPlate), typeof(PurlinConnectionCleatPlateBolt), typeof(PurlinConnectionAngleBasePlate) };
            var doubles = new[] { typeof(PurlinConnectionDoubleAngle), typeof(PurlinConnectionDoubleAngleBolt), typeof(PurlinConnectionDoublePlate), typeof(PurlinConnectionDoubleCleatPlate), typeof(PurlinConnectionDoubleCleatPlateBolt), typeof(PurlinConnectionDoubleAngleBasePlate) };
            ctg = new ConnectionTypeLinker(typeof(PurlinConnectionAngle), singles, "Normal Mafsallı");
            cth = new ConnectionTypeLinker(typeof(PurlinConnectionDoubleAngle), doubles, "Çok Parçalı Mafsallı");
            // The outer linkers start with the same default type and allowed list as the inner
            // ones, and differ only in name until they are reassigned.
            cti = new ConnectionTypeLinker(typeof(PurlinConnectionAngle), singles, "Sağlamlaştırılmış Mafsallı");
            ctj = new ConnectionTypeLinker(typeof(PurlinConnectionDoubleAngle), doubles, "Sağlamlaştırılmış Çok Parçalı Mafsallı");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnection(PurlinGirtBase gurup)
        {
            return CreateConnection(new[] { gurup });
        }

        Connection[] CreateConnection(PurlinGirtBase[] gurups)
        {
            // When a linker does not yield the expected purlin connection type, its joint gives no
            // connection, so the result can be shorter than the joint list.
            return gurups.SelectMany(g =>
            {
                var frames = g.GetGroupFrames();
                // For example, in a group whose frames run P1 to P5, a joint with subs P4 and P5
                // is outer because P5 is last. A joint with subs P2 and P3 is inner.
                return FindJoints(g).Select(j => (j.main, j.subs, outer: j.subs.Contains(frames.First()) || j.subs.Contains(frames.Last())));
            }).Select(j => new PurlinGirtConnectionInfo
            {
                MainFrame = j.main,
                SubFrames = j.subs,
                ConnectionType = j.outer ? ConnectionTypeOuter : ConnectionType,
                ConnectionDoubleType = j.outer ? ConnectionDoubleTypeOuter : ConnectionTypeDouble,
                Structure = Structure,
            }).SelectMany(x => x.CreateConnection()).ToArray();
        }

        /// <summary>
        /// These properties are read while joints are built, so reassigning one changes the type of
        /// every connection made after that.
        /// </summary>
        public ConnectionTypeLinker ConnectionType { get => ctg; set => ctg = value; }
        public ConnectionTypeLinker ConnectionTypeDouble { get => cth; set => cth = value; }
        public ConnectionTypeLinker ConnectionTypeOuter { get => cti; set => cti = value; }
        public ConnectionTypeLinker ConnectionDoubleTypeOuter { get => ctj; set => ctj = value; }

        /// <summary>
        /// A group whose main frames are not listed joins its two main frames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ControlConnectivity(PurlinGirtBase[] objects)
        {
            // Only groups whose MainFrames is null or empty are changed. They get MainFrame1 and
            // MainFrame2 with RemoveNull applied.
            foreach (var group in objects.Where(g => g.MainFrames == null || g.MainFrames.Length == 0))
                group.MainFrames = new[] { group.MainFrame1, group.MainFrame2 }.RemoveNull();
        }

    }
}
