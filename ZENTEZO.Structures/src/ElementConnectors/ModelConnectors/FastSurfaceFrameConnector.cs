/*
 * Links frames to surface edges, and surface edges to each other, in two passes. The first pass
 * walks each element's nodes and their neighbours. A column links to every edge of each
 * neighbouring surface, and a frame and surface pair links edge by edge in parallel. Visited
 * elements go into a list, so a pair met from both sides is handled only from the side visited
 * first. The second pass runs in parallel over all edge models and links every pair of edges whose
 * ends meet within 0.0001.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Media3D;
using OpenTK.Graphics;
using OpenTK.Platform;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ElementConnectors.SurfaceConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.ElementConnectors.ModelConnectors
{
    public class FastSurfaceFrameConnector
    {


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConnectSurfaceEdgeAndFrame(StructureElement[] all)
        {

            // Holds elements already processed; a neighbour found in it is skipped because its
            // pairs were made when it was processed.
            List<StructureElement> list = new List<StructureElement>();

            for (int i = 0; i < all.Length; i++)
            {

                var element = all[i];

                var nodes = all[i].Nodes;
                // An element with no nodes (a surface whose nodes are not made) meets nothing here.
                if (nodes == null) continue;
                for (int ii = 0; ii < nodes.Length; ii++)
                {
                    var node = nodes[ii];

                    for (int iii = 0; iii < node.Neighbours.Count; iii++)
                    {
                        var other = node.Neighbours[iii];


                        var otherelement = other.Element;
                        if (list.Contains(otherelement))
                            continue;


                        // A column is tried before the general case and links only to surfaces, on
                        // every edge, one edge at a time; any other neighbour of a column is
                        // ignored.
                        if (element.IsColumn())

                        {
                            if (!(otherelement is SurfaceElement))
                                continue;

                            var edges = otherelement.GetSurfaceEdgeConnectivityModels();
                            for (int iiii = 0; iiii < edges.Length; iiii++)
                            {
                                (new EdgeFrameLinker(element as Frame, edges[iiii])).Update();
                            }
                            continue;

                        }


                        var otherisframe = otherelement.IsFrame();
                        var elementisframe = element.IsFrame();

                        // Exactly one of the two must be a frame; two frames or two non-frames are
                        // not linked here.
                        if (!elementisframe && !otherisframe) continue;

                        if (elementisframe && otherisframe) continue;

                        if ((otherisframe && element is SurfaceElement) || (elementisframe && otherelement is SurfaceElement))
                        {
                            // Whichever side is not the frame is the surface; the frame is taken
                            // with an as cast.
                            var surface = otherisframe ? element : otherelement;
                            var frame = (otherisframe ? otherelement : element) as Frame;
                            var edgs = surface.GetSurfaceEdgeConnectivityModels();

                            // The edges of one surface are linked in parallel, so linkers for the
                            // same frame run at once; each edge locks its own member list when it
                            // writes.
                            Parallel.For(0, edgs.Length, (edgeindex) =>
                            {
                                var edge = edgs[edgeindex];
                                (new EdgeFrameLinker(frame, edge)).Update();
                            });

                        }
                    }
                }
                list.Add(element);
            }
            var feedges = all.GetSelfTypes<SurfaceEdgeConnectivityModel>();
            Parallel.For(0, feedges.Count, (for_ii) =>
            {
                var element = feedges[for_ii];

                // Each edge tests its start here and its end further down against every other
                // edge, so A links to B and B links to A from their own iterations.
                var node = element.GlobalLine2d.Start;
                double error = 0.0001;

                for (var iii = 0; iii < feedges.Count; iii++)
                {
                    var other = feedges[iii];
                    if (other == element) continue;

                    var start = other.GlobalLine2d.Start;
                    var end = other.GlobalLine2d.End;


                    // This is a quick height filter: if both ends of the other edge differ from
                    // this point by more than 0.0001 in Z, neither can lie within 0.0001 of it.
                    if (Math.Abs(start.Z - node.Z) > error &&
                        Math.Abs(end.Z - node.Z) > error) continue;

                    var dist = (node - start).Magnitude();
                    var dist2 = (node - end).Magnitude();

                    // The edge is linked when either of its ends lies within the tolerance. For
                    // example, a start 0.00005 from the point gives dist 0.00005 and links.
                    if (dist > error && dist2 > error) continue;
                    (new EdgeEdgeLinker(element, other)).Update();


                }

                // Repeats the test for the end point, so an edge that touches at both ends gets
                // two Update calls.
                node = element.GlobalLine2d.End;
                for (var iii = 0; iii < feedges.Count; iii++)
                {
                    var other = feedges[iii];
                    if (other == element) continue;

                    var start = other.GlobalLine2d.Start;
                    var end = other.GlobalLine2d.End;


                    if (Math.Abs(start.Z - node.Z) > error &&
                        Math.Abs(end.Z - node.Z) > error) continue;

                    var dist = (node - start).Magnitude();
                    var dist2 = (node - end).Magnitude();

                    if (dist > error && dist2 > error) continue;
                    (new EdgeEdgeLinker(element, other)).Update();
                }

            });


        }
    }
}
