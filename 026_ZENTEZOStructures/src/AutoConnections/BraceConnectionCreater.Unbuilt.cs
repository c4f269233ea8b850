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
