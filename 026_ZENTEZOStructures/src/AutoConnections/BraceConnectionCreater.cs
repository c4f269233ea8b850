using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ZENTEZO.Structures.AutoConnections
{
    public partial class BraceConnectionCreater : AutoConnectionCreaterBase
    {

        ConnectionTypeLinker ctq;
        ConnectionTypeLinker ctr;
        ConnectionTypeLinker cts;
        public BraceConnectionCreater()
        {
        }
        public override string Caption { get; }

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return null;
        }
        void CreateDefaultConnection()
        {
        }
        public  ConnectionTypeLinker ConnectionTypeSide
        {
            get
            {
                return null;
            }
            set
            {
            }

        }

        public ConnectionTypeLinker ConnectionTypeMid
        {
            get
            {
                return null;
            }
            set
            {
            }

        }
        public ConnectionTypeLinker ConnectionTypePurlinGirt
        {
            get
            {
                return null;
            }
            set
            {
            }

        }

        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // Every input is cast to BraceGroup, so any other element type in the array throws an
            // InvalidCastException.
            var bracegrops = objects.Cast<BraceGroup>().ToArray();
            List<Connection> connections = new List<Connection>();
            connections.AddRange(CreateConnections(bracegrops));
            return connections.ToArray();
        }

        public override ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return null;
        }
        #region Create Connections
       

       
        BraceMainConnectionInfo[] combineresults(BraceMainConnectionInfo[] infos)
        {
            return null;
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

        public Connection[] CreateConnections(BraceGroup[] brace)
        {
            // Union drops duplicates by reference equality only, so equal connections made by both
            // passes are both kept.
            return CreateConnectionMid(brace).Union(CreateConnectionEnd(brace)).ToArray(); 
        }

        /// <summary>
        /// Builds one crossing connection for each brace in a group, with the brace in the middle
        /// and the other braces as sides.
        /// </summary>
        Connection[] CreateConnectionMid(BraceGroup[] brace)
        {
            List<Connection> ct = new List<Connection>();
            foreach(var braceitem in brace)
            {
                foreach (var item in (braceitem.GetFrames().Where(r => (r.Template is IBraceProfileTemplate))))
                {
                    var other = braceitem.GetFrames().Where(r=> r!=item && (r.Template is IBraceProfileTemplate)).ToArray();

                        // With exactly one other brace, the same frames go in as both sides, so
                        // the connection type always receives two side arguments.
                        if ((other.Length==1))
                        {
                            var con = CreateInnerbraceconnection(item.SelectedFrames, other[0].SelectedFrames, other[0].SelectedFrames);
                            ct.Add(con);
                        }
                        else
                    {
                        // Here there are no other braces, so a lone brace gets no mid connection.
                        // With more than two others, only the first two are used.
                        if (other.Length < 2)
                            continue;

                        var con = CreateInnerbraceconnection(item.SelectedFrames, other[0].SelectedFrames, other[1].SelectedFrames);
                        ct.Add(con);
                    }

                }
            }
            return ct.ToArray();
        }

        Connection CreateInnerbraceconnection(Frame[] main,Frame[] side1,Frame[] side2)
        {
            // The type table comes from the mid brace type in the global collection. EndType.End
            // and 0 are passed as fixed values.
            AngleConnectionType act = new AngleConnectionType(ConnectionTypeCollection.ConnectionTypeCollectionStatic.BraceConnectionMid.CorrespondantConnectionType.Table, EndType.End,0);
            
            Connection con = new Connection(act,side1, main,side2);
            return con; 
        }
        public Connection[] CreateConnectionEnd(BraceGroup[] brace)
        {
            List<Connection> c = new List<Connection>();

            foreach(var braceitem in brace)
            {

                // Each non-brace member is tested only at its start node. Braces meeting it at its
                // end node are not connected here.
                foreach (var sideframe in braceitem.GetFrames().Where(r => !(r.Template is IBraceProfileTemplate)))
                {
                    var connframe =braceitem.GetFrames().Where(r=> r.Template is IBraceProfileTemplate && r.UdfGeometry.IntersectPoint(sideframe.StartNode)).ToArray();

                    if (connframe.Length == 0)
                        continue;

                    // The same side frame is passed for every matching brace, so the same info is
                    // built once per brace found. Each copy then makes its own connection.
                    var mids = connframe.Select(r => createinfoend(sideframe,braceitem)).Where(r => r != null).SelectMany(r => r).ToArray();
                    mids = mids.Where(r=> r!=null).ToArray();

                    foreach(var mid in mids)
                    {
                        // Only the first connection of each info is used. The current
                        // implementation always returns exactly one.
                        c.Add(mid.CreateConnection().First());
                    }
                }

            }


            return c.ToArray();
        }


        BraceMainConnectionInfo[] createinfoend(Frame mainframe, BraceGroup brace)
        {
            var connframe = brace.GetFrames().Where(r=> r.Template is IBraceProfileTemplate && r.UdfGeometry.IntersectPoint(mainframe.StartNode)).ToArray();

            if (connframe.Length == 0)
                return null;

            BraceMainConnectionInfo bc = new BraceMainConnectionInfo(ConnectionTypeCollection.ConnectionTypeCollectionStatic.AngleBraceSide);
            bc.BraceFrames = connframe;
            bc.MainFrame = mainframe;
            return new[] { bc };



        }
        #endregion


    }




    public class BraceMidInfo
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
                return null;
            }
            set
            {
            }

        }
        public ConnectionTypeLinker ConTypePurlinGirt
        {
            get
            {
                return null;
            }
            set
            {
            }
        }


        public Vector3d Loacation  { get; set; }

        public Frame[] Frames { get;  set; }
        Frame PurlinGirtFrame { get; set; }

        public BraceMidInfo Combine(BraceMidInfo other, double disttolerance)
        {
            return null;
        }

        /// <summary>
        /// When a purlin or girt frame is found, it becomes an extra connected member. Otherwise a
        /// plain brace connection is made.
        /// </summary>
        public Connection CreateConnection()
        {
            
            FindAşıkKuşakFrame();
            if (PurlinGirtFrame != null)
                return CreatePurlinGirtConnectionConnection();
            return CreatesimpleConnection();
        }

        public Connection CreatesimpleConnection()
        {
            ClassifyFrames(out var mainframes, out var connframe, out var otherframe);

           // This writes into the shared table of the linker, so every connection that uses the
           // same linker sees the last shape written. connframe is a Frame cast to
           // IBraceProfileTemplate, and the cast gives null unless Frame itself implements that
           // interface.
           ConTypePurlinGirt.Table.Parameters["BraceShapeType"] =((BraceShapeType)( connframe as IBraceProfileTemplate).BraceShapeType).ToString();
            Connection con = new Connection(ConTypePurlinGirt.CreatInitialConnectionType(mainframes), mainframes, new Frame[] { connframe, otherframe }.Where(r => r != null).ToArray());
            return con;
        }
        public Connection CreatePurlinGirtConnectionConnection()
        {
            ClassifyFrames(out var mainframes, out var connframe, out var otherframe);

            ConType.Table.Parameters["BraceShapeType"] = ((BraceShapeType)(connframe as IBraceProfileTemplate).BraceShapeType).ToString();
            Connection con = new Connection(ConType.CreatInitialConnectionType(mainframes), mainframes, new Frame[] { PurlinGirtFrame, connframe, otherframe }.Where(r => r != null).ToArray());
            return con;
        }
        void FindAşıkKuşakFrame()
        {
        }
        /// <summary>
        /// The brace frames become the main members. The first brace is the default first connected
        /// frame. A non-brace frame that touches that brace's start node becomes the second
        /// connected frame, and any other non-brace frame replaces the first. This throws when
        /// Frames holds no brace frame.
        /// </summary>
        void ClassifyFrames(out Frame[] mainframes,out Frame otherframe1,out Frame otherframe2)
        {

            mainframes = Frames.Where(r=> r.Template is IBraceProfileTemplate).ToArray();
            otherframe1 = mainframes[0];
            otherframe2 = null;



            foreach(var frame in Frames)
            {
                if (frame.Template is IBraceProfileTemplate)
                    continue;

                if(frame.UdfGeometry.IntersectPoint(otherframe1.StartNode))
                {
                    otherframe2 = frame;
                }
                else
                {
                    otherframe1 = frame;
                }
            }

        }
    }

    public class BraceMainConnectionInfo
    {
        public BraceMainConnectionInfo(ConnectionTypeLinker contype)
        {
            ConType = contype;
        }


        public bool IsCombined;
        public Vector3d Loacation { get; set; }
        public Frame[] BraceFrames { get; set; }
        public Frame MainFrame { get; set; }

        ConnectionTypeLinker cub;

        public ConnectionTypeLinker ConType
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public BraceMainConnectionInfo Combine(BraceMainConnectionInfo other, double disttolerance)
        {
            return null;
        }

        public Connection[] CreateConnection()
        {
            // The connection type is built from the main frame alone. The braces are passed only
            // as connected members.
            return new[] { new Connection(ConType.CreatInitialConnectionType(MainFrame), MainFrame, BraceFrames) };

        }

    }
}
