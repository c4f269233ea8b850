using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System;
using System.Collections.Generic;
using System.Linq;

// Members of BraceConnectionCreater that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from BraceConnectionCreater.cs.
namespace ZENTEZO.Structures.AutoConnections
{
    public partial class BraceConnectionCreater
    {
        /// <summary>
        /// Builds one side-connection record per brace end where at least three frames of the group
        /// meet. The two frames that run parallel to each other and share the brace's normal are
        /// treated as the main member. The rest become the braces.
        /// </summary>
        BraceMainConnectionInfo[] CreateEndInfos(BraceGroup[] objects)
        {
            List<BraceMainConnectionInfo> infos = new List<BraceMainConnectionInfo>();

            foreach (var brace in objects)
            {
                foreach (var braceframe in brace.GetFrames().Where(r=>r.Template is IBraceProfileTemplate))
                {
                    foreach(var node in new[] { braceframe.StartNode, braceframe.EndNode })
                    {

                        // Every frame of the group passing through this node counts, including the
                        // brace itself and the non-brace members.
                        var alltops = brace.GetFrames().Where(r => r.UdfGeometry.IntersectPoint(node) ).ToArray();
                        // Fewer than three frames at a node means a free or simple end, which gets
                        // no side connection here.
                        if (alltops.Length < 3)
                            continue;

                        Vector3d normal = braceframe.UdfGeometry.Normal;

                        // A side member must share the brace's normal within the tolerance and
                        // must also have a collinear partner at the node. A single member through
                        // the node with no partner does not qualify.
                        var sides = alltops.Where(r => Vector3d.GetIsParallel(r.UdfGeometry.Normal,normal, new Tolerance(2,0.001)) && alltops.Any(t => t != r && Vector3d.GetIsParallel(t.UdfGeometry.Direction, r.UdfGeometry.Direction)));
                        alltops = alltops.Except(sides).ToArray();
                        // Frames sharing the brace normal are removed, including the current brace
                        // itself. Only frames lying out of that plane remain as braces.
                        alltops = alltops.Where(r => !Vector3d.GetIsParallel(r.UdfGeometry.Normal, normal, new Tolerance(2, 0.001))).ToArray();

                        

                        // At least two sides are required. A single side member is skipped even if
                        // braces remain.
                        if (sides.Count() >1)
                        {
                            // Only the first two sides are kept, and the first of them becomes the
                            // main frame.
                            if (sides.Count() > 2 )
                                sides = sides.Take(2);

                            BraceMainConnectionInfo bc = new BraceMainConnectionInfo(ConnectionTypeCollection.ConnectionTypeCollectionStatic.AngleBraceSide);

                            bc.BraceFrames = alltops.ToArray();
                            bc.MainFrame = sides.First();
                            bc.Loacation = node.Point;
                            infos.Add(bc);
                        }

                    }


                }

            }


            return infos.ToArray();

        }

        BraceMidInfo[] CreateMidInfos(BraceGroup[] objects)
        {
            List<BraceMidInfo> infos = new List<BraceMidInfo>();

            foreach (var brace in objects)
            {
                foreach (var braceframe in brace.GetFrames().Where(r=> r.Template is IBraceProfileTemplate ))
                {
                        if (createinfoMid(braceframe, brace) is BraceMidInfo[] bm)
                            infos.AddRange(bm);

                }

            }
            return infos.ToArray();

        }

        /// <summary>
        /// A single mid record holds the given brace first, followed by every brace of the group.
        /// The given brace therefore appears twice in the Frames array.
        /// </summary>
        BraceMidInfo[] createinfoMid(Frame braceframe,BraceGroup brace)
        {
            var otherbases= brace.GetFrames().Where(r => r.Template is IBraceProfileTemplate).ToArray();
                // Uses the field ctq as the purlin and girt type. It is never assigned in the code
                // shown, so it keeps its default value.
                BraceMidInfo bc = new BraceMidInfo(ConnectionTypeCollection.ConnectionTypeCollectionStatic.BraceConnectionPurlinGirt, ctq);
            bc.Frames = new[] { braceframe }.Concat(otherbases).ToArray();
            bc.Loacation = braceframe.MidNode.Point;
            return new[] { bc };


        }

    }
}
namespace ZENTEZO.Structures.AutoConnections
{
    partial class BraceConnectionCreater
    {
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            // Every input is cast to BraceGroup, so any other element type in the array throws an
            // InvalidCastException.
            var bracegrops = objects.Cast<BraceGroup>().ToArray();
            List<Connection> connections = new List<Connection>();
            connections.AddRange(CreateConnections(bracegrops));
            return connections.ToArray();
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

    }
    partial class BraceMidInfo
    {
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
    partial class BraceMainConnectionInfo
    {
        public Connection[] CreateConnection()
        {
            // The connection type is built from the main frame alone. The braces are passed only
            // as connected members.
            return new[] { new Connection(ConType.CreatInitialConnectionType(MainFrame), MainFrame, BraceFrames) };

        }

    }
}
