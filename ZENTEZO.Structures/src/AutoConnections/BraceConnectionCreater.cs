using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Brace joints: each brace end on the frame it ends on (side), and the crossing of the
    /// braces (mid), with a purlin or girt through the crossing where there is one.
    /// </summary>
    public partial class BraceConnectionCreater : AutoConnectionCreaterBase
    {

        ConnectionTypeLinker ctq;
        ConnectionTypeLinker ctr;
        ConnectionTypeLinker cts;
        public BraceConnectionCreater()
        {
            CreateDefaultConnection();
        }
        public override string Caption => "Çapraz Bağlantıları Otomatik Oluşturma";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return new[] { ctq, ctr, cts }.RemoveNull();
        }
        void CreateDefaultConnection()
        {
            var twosides = new[] { typeof(BraceConnectionTwoSide), typeof(BraceConnectionTwoSide2), typeof(BraceConnectionTwoSide2Welded), typeof(BraceConnectionTwoSidePipe) };
            ctq = new ConnectionTypeLinker(typeof(BraceConnectionEnd), new[] { typeof(BraceConnectionEnd), typeof(BraceConnectionTwoFrame), typeof(BraceConnectionTwoFrameWelded), typeof(BraceConnectionEndPipe), typeof(BraceConnectionEndPipe2), typeof(BraceConnectionEndPipeMainCut), typeof(BraceCornerConnectionPlate) }, "Çapraz Uç Bağlantısı");
            ctr = new ConnectionTypeLinker(typeof(BraceConnectionTwoSide), twosides, "Çapraz Orta Bağlantısı");
            cts = new ConnectionTypeLinker(typeof(BraceConnectionTwoSide2), twosides, "Çapraz Aşık Kuşak Bağlantısı");
        }
        public  ConnectionTypeLinker ConnectionTypeSide
        {
            get
            {
                return ctq;
            }
            set
            {
                ctq = value;
            }

        }

        public ConnectionTypeLinker ConnectionTypeMid
        {
            get
            {
                return ctr;
            }
            set
            {
                ctr = value;
            }

        }
        public ConnectionTypeLinker ConnectionTypePurlinGirt
        {
            get
            {
                return cts;
            }
            set
            {
                cts = value;
            }

        }


        public override ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return null;
        }
        #region Create Connections

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            return CreateConnections(objects.OfType<BraceGroup>().ToArray());
        }

        public Connection[] CreateConnections(BraceGroup[] brace)
        {
            return CreateConnectionMid(brace).Union(CreateConnectionEnd(brace)).ToArray();
        }

        /// <summary>
        /// One crossing joint where braces end inside another brace of their group.
        /// </summary>
        Connection[] CreateConnectionMid(BraceGroup[] brace)
        {
            var infos = CreateMidInfos(brace);
            bool combined = true;
            while (combined)
                infos = combineresultsMid(infos, out combined);
            return infos.Select(x => x.CreateConnection()).ToArray().RemoveNull();
        }

        public Connection[] CreateConnectionEnd(BraceGroup[] brace)
        {
            return combineresults(CreateEndInfos(brace)).SelectMany(x => x.CreateConnection()).ToArray().RemoveNull();
        }

        /// <summary>
        /// One side record per point where brace ends meet a frame that is no brace of the group:
        /// the group's main frames or another frame of the model.
        /// </summary>
        BraceMainConnectionInfo[] CreateEndInfos(BraceGroup[] objects)
        {
            return objects.SelectMany(brace =>
            {
                var braces = brace.FramesEceptdikme;
                var mains = new[] { brace.MainFrame1, brace.MainFrame2 }.Concat(brace.Dikmeler)
                    .Concat(Structure?.Elements.OfType<Frame>() ?? new Frame[0]).Where(x => x != null).Except(braces).Distinct();
                return FindJoints(braces, mains, IsOnAxis).Select(j => new BraceMainConnectionInfo(ctq) { MainFrame = j.main, BraceFrames = j.subs, Loacation = j.point, Structure = Structure });
            }).ToArray();
        }

        /// <summary>
        /// One mid record per point where braces end inside another brace: the brace they end on
        /// comes first, then the braces ending there.
        /// </summary>
        BraceMidInfo[] CreateMidInfos(BraceGroup[] objects)
        {
            return objects.SelectMany(brace =>
            {
                var braces = brace.FramesEceptdikme;
                return FindJoints(braces, braces, IsInside).Select(j => new BraceMidInfo(ctr, cts) { Frames = new[] { j.main }.Concat(j.subs).ToArray(), Loacation = j.point, Structure = Structure });
            }).ToArray();
        }

        /// <summary>
        /// Merges side records at one point of one main frame (braces of two groups on one
        /// column).
        /// </summary>
        BraceMainConnectionInfo[] combineresults(BraceMainConnectionInfo[] infos)
        {
            List<BraceMainConnectionInfo> l = new List<BraceMainConnectionInfo>();
            foreach (var inf in infos)
            {
                if (inf.IsCombined)
                    continue;
                var union = infos.Where(t => !t.IsCombined && t != inf).Select(t => inf.Combine(t, Tolerance)).FirstOrDefault(t => t != null);
                l.Add(union ?? inf);
            }
            return l.ToArray();
        }

        /// <summary>
        /// Merges records that lie within 0.1 of each other. The flag reports whether any merge
        /// happened, so the caller can decide to run another pass. A record with no partner is
        /// passed through unchanged.
        /// </summary>
        BraceMidInfo[] combineresultsMid(BraceMidInfo[] infos, out bool combinecreated)
        {
            List<BraceMidInfo> l = new List<BraceMidInfo>();
            combinecreated = false;
            foreach (var inf in infos)
            {
                if (inf.IsCombined)
                    continue;

                // Takes only the first successful merge partner. Any further candidates for the
                // same record are left for later passes.
                var union = infos.Where(t => !t.IsCombined && t != inf).Select(t => inf.Combine(t, 0.1)).FirstOrDefault(t => t != null);
                if (union != null)
                {
                    combinecreated = true;
                    l.Add(union);
                }
                else if (!inf.IsCombined)
                    l.Add(inf);
            }

            return l.ToArray();
        }

        #endregion


    }




    public partial class BraceMidInfo
    {
        public bool IsCombined;
        
        ConnectionTypeLinker ctt;
        ConnectionTypeLinker ctu;
        public BraceMidInfo(ConnectionTypeLinker contype, ConnectionTypeLinker purlingirtcon)
        {
            ConType = contype;
            ConTypePurlinGirt = purlingirtcon;
        }

        public ConnectionTypeLinker ConType
        {
            get
            {
                return ctt;
            }
            set
            {
                ctt = value;
            }

        }
        public ConnectionTypeLinker ConTypePurlinGirt
        {
            get
            {
                return ctu;
            }
            set
            {
                ctu = value;
            }
        }


        public Vector3d Loacation  { get; set; }

        public Frame[] Frames { get;  set; }
        Frame PurlinGirtFrame { get; set; }

        /// <summary>
        /// The model the joint is made in (its purlins and girts are looked for in it).
        /// </summary>
        public Structure Structure { get; set; }

        /// <summary>
        /// The record of both crossings where the two lie within the tolerance and share their
        /// brace (the first frame); both are then marked combined. Otherwise null.
        /// </summary>
        public BraceMidInfo Combine(BraceMidInfo other, double disttolerance)
        {
            if (other.Frames[0] != Frames[0] || other.Loacation.DistanceTo(Loacation) >= disttolerance)
                return null;
            IsCombined = other.IsCombined = true;
            return new BraceMidInfo(ConType, ConTypePurlinGirt) { Frames = Frames.Union(other.Frames).ToArray(), Loacation = Loacation, Structure = Structure };
        }

        /// <summary>
        /// A purlin or girt through the crossing: a frame of the model that is none of the braces
        /// and passes through the point.
        /// </summary>
        void FindAşıkKuşakFrame()
        {
            PurlinGirtFrame = Structure?.Elements.OfType<Frame>().Except(Frames)
                .FirstOrDefault(x => x.StartPoint.DistanceTo(Loacation) + x.EndPoint.DistanceTo(Loacation) - x.Length < 1e-6 * x.Length);
        }

        /// <summary>
        /// When a purlin or girt frame is found, it becomes an extra main member. Otherwise a
        /// plain brace connection is made.
        /// </summary>
        public Connection CreateConnection()
        {
            FindAşıkKuşakFrame();
            if (PurlinGirtFrame != null)
                return Create(ConTypePurlinGirt, new[] { Frames[0], PurlinGirtFrame });
            return Create(ConType, new[] { Frames[0] });
        }

        /// <summary>
        /// The brace through the crossing is the main member, the braces ending there the two
        /// sides.
        /// </summary>
        Connection Create(ConnectionTypeLinker linker, Frame[] mainframes)
        {
            if (Frames.Length < 2 || !(linker?.Connection is ConnectionBraceTwoSideBase connection))
                return null;
            connection.Structure = Structure;
            connection.CreateConnection(mainframes, new[] { Frames[1] }, Frames.Skip(2).Take(1).ToArray());
            return connection;
        }
    }

    public partial class BraceMainConnectionInfo
    {
        public BraceMainConnectionInfo(ConnectionTypeLinker contype)
        {
            ConType = contype;
        }


        public bool IsCombined;
        public Vector3d Loacation { get; set; }
        public Frame[] BraceFrames { get; set; }
        public Frame MainFrame { get; set; }

        /// <summary>
        /// The model the joint is made in.
        /// </summary>
        public Structure Structure { get; set; }

        ConnectionTypeLinker cub;

        public ConnectionTypeLinker ConType
        {
            get
            {
                return cub;
            }
            set
            {
                cub = value;
            }
        }

        /// <summary>
        /// The record of both where the two are on one main frame within the tolerance; both are
        /// then marked combined. Otherwise null.
        /// </summary>
        public BraceMainConnectionInfo Combine(BraceMainConnectionInfo other, double disttolerance)
        {
            if (other.MainFrame != MainFrame || other.Loacation.DistanceTo(Loacation) >= disttolerance)
                return null;
            IsCombined = other.IsCombined = true;
            return new BraceMainConnectionInfo(ConType) { MainFrame = MainFrame, BraceFrames = BraceFrames.Union(other.BraceFrames).ToArray(), Loacation = Loacation, Structure = Structure };
        }

        /// <summary>
        /// The connection type is built on the main frame, the braces its connected members.
        /// </summary>
        public Connection[] CreateConnection()
        {
            if (!(ConType?.Connection is ConnectionBraceBase connection))
                return new Connection[0];
            connection.Structure = Structure;
            connection.CreateConnection(MainFrame, BraceFrames);
            return new Connection[] { connection };
        }
    }
}
