using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.AutoConnections.Truses
{
    public partial class TrussConnectionCreater : AutoConnectionCreaterBase
    {
        bool iscreateinnerconnectionforside;
        ConnectionTypeLinker cuc;
        ConnectionTypeLinker cud;
        ConnectionTypeLinker cue;
        ConnectionTypeLinker cuf;
        TwoTrussMode bottommode, topmode;

        public TrussConnectionCreater()
        {
            createdefaultautoconnection();
        }

        public override string Caption => "Kafes Kiriş Bağlantıları Otomatik Oluşturma";

        /// <summary>
        /// When set, the joints at the truss's ends take the inner type, else the side type.
        /// </summary>
        public bool IsCreteInnerConnectionForSide { get => iscreateinnerconnectionforside; set => iscreateinnerconnectionforside = value; }

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new[] { cuc, cud, cue, cuf }.RemoveNull();
        }

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            Truss[] trus = objects.OfType<Truss>().ToArray();
            trusses = trus;
            // Each truss produces its own list of details (its member joints, then its corner
            // joints; a joint of the same members as an earlier one is left out), and the lists
            // are flattened into one array; then the columns two trusses rest on get the double
            // top joint.
            return trus.SelectMany(t =>
            {
                var joints = CreateConnection(t).Concat(GetCornerInfo(t).SelectMany(i => i.CreateConnection(this))).Where(j => j != null).ToArray();
                return joints.Where((c, i) => c.ConnectionStructureElements.Length == 0 || !joints.Take(i).Any(j => j.ConnectionStructureElements.Length == c.ConnectionStructureElements.Length && !j.ConnectionStructureElements.Except(c.ConnectionStructureElements).Any()));
            }).Concat(CreateColumnConnections(trus)).ToArray();
        }

        /// <summary>
        /// One gusset joint at each point where members end on a chord; the joints at the ends
        /// of the truss take the side type.
        /// </summary>
        DetailBase[] CreateConnection(Truss trus)
        {
            var chords = trus.TopChordBeams.Concat(trus.BottomChordBeams).ToArray();
            var ends = chords.SelectMany(c => new[] { c.StartPoint, c.EndPoint }).Where(p => chords.Count(c => IsOnAxis(c, p)) == 1 || IsTrussEnd(trus, p)).ToArray();
            return FindJoints(trus.GetAllFrames().Except(chords), chords, IsOnAxis).Select(j =>
            {
                var linker = ends.Any(p => p.DistanceTo(j.point) < Tolerance) && !IsCreteInnerConnectionForSide ? SideConType : InnerConType;
                if (!(linker?.Connection is Connections.Brace.ConnectionBraceBase connection))
                    return null;
                connection.Structure = Structure;
                connection.CreateConnection(j.main, j.subs);
                return (DetailBase)connection;
            }).ToArray();
        }

        bool IsTrussEnd(Truss trus, Vector3d point)
        {
            var bottom = trus.BottomChordBeams;
            return bottom.Length > 0 && (point.DistanceTo(bottom.First().StartPoint) < Tolerance || point.DistanceTo(bottom.Last().EndPoint) < Tolerance);
        }

        /// <summary>
        /// The trusses being joined.
        /// </summary>
        Truss[] trusses = new Truss[0];

        /// <summary>
        /// The single top joint of a truss whose bottom chord ends on the steel column's top; null
        /// where none does or where two of the trusses being joined rest there (the double top
        /// joint of CreateColumnConnections).
        /// </summary>
        internal Connection CreateTopConnection(SteelColumn column, Truss truss)
        {
            var seat = column == null ? null : Seat(truss, column.EndPoint);
            if (seat == null || trusses.Count(t => Seat(t, column.EndPoint) != null) > 1 || !(TopConnectionSingle?.Connection is Connection single))
                return null;
            single.Structure = Structure;
            switch (single)
            {
                case TrussColumnTopConnection top: top.CreateConnection(new[] { column }, seat[0], seat[1], seat.Skip(2).ToArray()); break;
                case TrussColumnTopConnectionPipe pipe: pipe.CreateConnection(new[] { column }, seat[0], seat[1], seat.Skip(2).ToArray()); break;
                default: return null;
            }
            return single;
        }

        /// <summary>
        /// Two trusses whose bottom chords end on a steel column's top rest on it: they take the
        /// double type (one truss takes the single type at its corner, CreateTopConnection).
        /// </summary>
        DetailBase[] CreateColumnConnections(Truss[] trusses)
        {
            var list = new List<DetailBase>();
            foreach (var column in Structure?.Elements.OfType<SteelColumn>() ?? new SteelColumn[0])
            {
                var seats = trusses.Select(t => Seat(t, column.EndPoint)).Where(x => x != null).ToArray();
                if (seats.Length == 2 && TopConnectionDouble?.Connection is TrussColumnTwoTopConnectionBase two)
                {
                    two.Structure = Structure;
                    two.CreateConnection(new Column[] { column }, seats[0][0], seats[0][1], seats[0].Skip(2).ToArray(), seats[1][0], seats[1][1], seats[1].Skip(2).ToArray());
                    list.Add(two);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The top chord, the bottom chord and the members of the truss at the end of its bottom
        /// chord that lies at the point; null where no end does.
        /// </summary>
        Frame[] Seat(Truss truss, Vector3d point)
        {
            var bottom = truss.BottomChordBeams.FirstOrDefault(b => b.StartPoint.DistanceTo(point) < Tolerance || b.EndPoint.DistanceTo(point) < Tolerance);
            if (bottom == null)
                return null;
            var top = truss.TopChordBeams.OrderBy(t => Math.Min(t.StartPoint.DistanceTo(point), t.EndPoint.DistanceTo(point))).FirstOrDefault();
            var members = truss.GetAllFrames().Except(truss.TopChordBeams).Except(truss.BottomChordBeams)
                .Where(f => f.StartPoint.DistanceTo(point) < Tolerance || f.EndPoint.DistanceTo(point) < Tolerance);
            return new[] { top, bottom }.Concat(members).ToArray();
        }

        void createdefaultautoconnection()
        {
            var gussets = new[] { typeof(TrussConnection), typeof(TrussConnectionTwoPlate), typeof(TrussConnectionPipe), typeof(TrussConnectionBoltedTwoSide) };
            cuc = new ConnectionTypeLinker(typeof(TrussConnection), gussets, "Kafes İç Bağlantı");
            cud = new ConnectionTypeLinker(typeof(TrussConnection), gussets, "Kafes Uç Bağlantı");
            cue = new ConnectionTypeLinker(typeof(TrussColumnTopConnection), new[] { typeof(TrussColumnTopConnection), typeof(TrussColumnTopConnectionPipe) }, "Kolon Üstü Tek Kafes");
            cuf = new ConnectionTypeLinker(typeof(TrussColumnTwoTopConnection), new[] { typeof(TrussColumnTwoTopConnection), typeof(TrussColumnTwoTopConnection2), typeof(TrussColumnTwoTopConnectionPipe) }, "Kolon Üstü Çift Kafes");
        }
        
        public ConnectionTypeLinker InnerConType
        {
            get
            {
                return cuc;
            }
            set
            {
                cuc = value;
            }
        }
        public ConnectionTypeLinker SideConType
        {
            get
            {
                return cud;
            }
            set
            {
                cud = value;
            }
        }
        public ConnectionTypeLinker TopConnectionSingle
        {
            get
            {
                return cue;
            }
            set
            {
                cue = value;
            }
        }
        public ConnectionTypeLinker TopConnectionDouble
        {
            get
            {
                return cuf;
            }
            set
            {
                cuf = value;
            }
        }

        public TwoTrussMode BottomMode { get => bottommode; set => bottommode = value; }
        public TwoTrussMode TopMode { get => topmode; set => topmode = value; }

        /// <summary>
        /// The kind of connection made where two trusses' corners meet.
        /// </summary>
        public ConnectionTypes ConnectionType { get; set; } = ConnectionTypes.Gusset;

        /// <summary>
        /// A truss joint of the linker's frames (the last the main one): a welded pipe joint for the
        /// welded kind, else the inner joint type.
        /// </summary>
        public Connection CreateConnection(ConnectionTypeLinker linker, ConnectionProperties properties)
        {
            var connection = linker.Types == ConnectionTypes.Welded ? new TrussConnectionPipe() : InnerConType?.Connection as Connections.Brace.ConnectionBraceBase;
            if (connection == null)
                return null;
            connection.Structure = Structure;
            connection.CreateConnection(linker.Frames.Last(), linker.Frames.Take(linker.Frames.Length - 1).ToArray());
            return connection;
        }
    }

   

    public partial class TrussPointCreater
    {
        public static TrussPointInfo[] CreateInnerinfo(Frame frame, Truss truss, bool IsCreateInnerConnectionForSide)
        {
            List<TrussPointInfo> infos = new List<TrussPointInfo>();
            // One joint at each point of the frame's axis where other members of the truss end,
            // the frame its main frame.
            var members = truss.GetAllFrames();
            var points = members.Where(f => f != frame).SelectMany(f => new[] { f.StartPoint, f.EndPoint }).Where(p => IsOnAxis(frame, p)).ToArray();
            GroupPoint(points, members, out var spheres, out var frames);
            for (int i = 0; i < spheres.Length; i++)
                infos.Add(new TrussPointInfo(truss, frame, frames[i], TrussPointType.Inner, spheres[i].Center, IsCreateInnerConnectionForSide));

          return  infos.Where(r=> r.ConnectionFrameType.Any(t=> t.IsProfile)).ToArray();
        }

        Frame[] gettrusstopchords()
        {

            var all = TrussGeneralChord?.GetTopFrames() ?? Truss.TopChordBeams;
            // A flipped truss reports its chords mirrored, so the nodes line up with the flipped
            // geometry.
            if (!Truss.IsFlipped)
                return all;
            return all.Select(t => t.AsMirror()).ToArray();
        }

        Frame[] gettrussbottomchords()
        {
            var all = TrussGeneralChord?.GetBottomFrames() ?? Truss.BottomChordBeams;
            if (!Truss.IsFlipped)
                return all;
            return all.Select(t => t.AsMirror()).ToArray();
        }

        static Frame[] GetConnectedFrames(Frame frame, Truss truss)
        {
            // Only frames one level below the given frame are returned, and the true flag is
            // passed to GetChilds.
            return truss.GetChilds(frame, 1, true).ToArray();
        }













    }




}
namespace ZENTEZO.Structures.AutoConnections.Truses
{
    partial class TrussConnectionCreater
    {
        TrussPointInfo[] GetCornerInfo(Truss trus)
        {
            return new TrussPointCreater(trus, IsCreteInnerConnectionForSide).CreateInfos();
        }

    }
    partial class TrussPointCreater
    {
        public bool IsCreateInnerConnectionForSide;

        public TrussPointCreater(Truss truss, bool iscreateinnerconnectionforside)
        {
            Truss = truss;
            TrussGeneralChord = truss.GeneralBase;
            IsCreateInnerConnectionForSide = iscreateinnerconnectionforside;
        }

        public Truss Truss { get; set; }

        public TrusGeneralChord TrussGeneralChord { get; set; }

        /// <summary>
        /// The truss's joints: its corners, then the joints along its chords.
        /// </summary>
        public TrussPointInfo[] CreateInfos()
        {
            var corners = CreateCornerinfo();
            return corners.Concat(CreateChordInner().Where(i => !corners.Any(c => c.Position.DistanceTo(i.Position) < Tolerance))).ToArray();
        }

        /// <summary>
        /// The joints along the chords where other members end on them (one where chord members
        /// meet each other too); each joint once, its chord the main frame.
        /// </summary>
        TrussPointInfo[] CreateChordInner()
        {
            var infos = new List<TrussPointInfo>();
            var chords = Truss.TopChordBeams.Concat(Truss.BottomChordBeams).ToArray();
            foreach (var chord in chords)
                foreach (var info in CreateInnerinfo(chord, Truss, IsCreateInnerConnectionForSide))
                    if (!infos.Any(i => i.Position.DistanceTo(info.Position) < Tolerance) && countTrusselemenets(new NodeSt(info.Position), Truss) > chords.Count(c => IsOnAxis(c, info.Position)))
                        infos.Add(info);
            return infos.ToArray();
        }

        /// <summary>
        /// The members of the truss that end at the node or run through it.
        /// </summary>
        static int countTrusselemenets(NodeSt node, Truss truss)
        {

            return truss.GetAllFrames().Count(f => IsOnAxis(f, node.Position));
        }

        /// <summary>
        /// The truss's corners: the two ends of its top chord and of its bottom chord (one corner
        /// where both chords end on one point), the chord ending there the main frame.
        /// </summary>
        TrussPointInfo[] CreateCornerinfo()
        {
            var infos = new List<TrussPointInfo>();
            foreach (var chords in new[] { gettrusstopchords(), gettrussbottomchords() })
            {
                var ends = chords.SelectMany(c => new[] { c.StartPoint, c.EndPoint }).ToArray();
                if (ends.Length == 0)
                    continue;
                // The two ends are the chord points farthest apart, the one at the first chord's
                // start first.
                var last = ends.OrderByDescending(p => p.DistanceTo(ends[0])).First();
                var first = ends.OrderByDescending(p => p.DistanceTo(last)).First();
                foreach (var point in new[] { first, last })
                {
                    GroupPoint(point, Truss.GetAllFrames(), out var sphere, out var frames);
                    if (infos.Any(i => sphere.Intersects(new BoundingSphereD(i.Position, 0))))
                        continue;
                    var main = frames.FirstOrDefault(f => chords.Any(c => IsOnAxis(c, f.StartPoint) && IsOnAxis(c, f.EndPoint)));
                    infos.Add(new TrussPointInfo(Truss, main, frames, TrussPointType.Corner, point, IsCreateInnerConnectionForSide));
                }
            }
            return infos.ToArray();
        }

        /// <summary>
        /// The joints of the nodes: each node's bounding sphere (half the deepest section of the
        /// members ending there) and the members ending in it or running through it; a node whose
        /// sphere meets an earlier one's is taken into that joint.
        /// </summary>
        static void GroupPoint(Vector3d[] nodes, Frame[] frames, out BoundingSphereD[] boundspheres, out Frame[][] boundframes)
        {
            var spheres = new List<BoundingSphereD>();
            var groups = new List<List<Frame>>();
            foreach (var node in nodes)
            {
                var atnode = frames.Where(f => IsOnAxis(f, node)).ToArray();
                var sphere = new BoundingSphereD(node, Math.Max(Tolerance, atnode.Select(f => f.Height / 2).DefaultIfEmpty(0).Max()));
                var members = frames.Where(f => f.StartPoint.DistanceTo(node) <= sphere.Radius || f.EndPoint.DistanceTo(node) <= sphere.Radius).Union(atnode);
                if (intersectbound(sphere, spheres))
                {
                    var group = groups[spheres.FindIndex(s => s.Intersects(sphere))];
                    group.AddRange(members.Except(group));
                    continue;
                }
                spheres.Add(sphere);
                groups.Add(members.ToList());
            }
            boundspheres = spheres.ToArray();
            boundframes = groups.Select(g => g.ToArray()).ToArray();
        }

        void GroupPoint(Vector3d node, Frame[] frames, out BoundingSphereD boundspheres, out Frame[] boundframes)
        {
            GroupPoint(new[] { node }, frames, out var spheres, out var groups);
            boundspheres = spheres[0];
            boundframes = groups[0];
        }

        /// <summary>
        /// Whether the sphere meets any of the list.
        /// </summary>
        static bool intersectbound(BoundingSphereD sp, System.Collections.Generic.IList<BoundingSphereD> list)
        {
            return list.Any(s => s.Intersects(sp));
        }

        /// <summary>
        /// Points nearer than this (mm) are one point.
        /// </summary>
        const double Tolerance = 0.01;

        /// <summary>
        /// Whether the point lies on the member, between its ends.
        /// </summary>
        static bool IsOnAxis(Frame frame, Vector3d point) => Math.Abs(point.DistanceTo(frame.StartPoint) + point.DistanceTo(frame.EndPoint) - frame.StartPoint.DistanceTo(frame.EndPoint)) < Tolerance;

    }
}
