/*
 * Turns a chain of curved edges into straight-line pieces for a scaffold. Calculate samples each
 * arc or spline at seven evenly spaced points and builds two results from them. The first is one
 * EdgeLine through end points or inner samples, chosen per edge by the Macro's ConnectFirstPoints
 * and ConnectLastPoints flags. The second is a set of per-edge polylines that createedges links to
 * their neighbours. Each result comes with a parallel bool array of connect flags.
 */
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System;
using System.Collections.Generic;
using System.Linq;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Shapes;
using EdgeLine = ZENTEZO.Structures.Shapes.EdgeLine;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    /// <summary>
    /// creates arch edges for multicurve edge element targana veya plastikte objects
    /// </summary>
    public class MultiCurveStepper
    {
        /// <summary>
        /// Supplies the per-edge ConnectFirstPoints and ConnectLastPoints flags read by Calculate
        /// and createedges; both arrays need at least as many entries as Edges.
        /// </summary>
        IScaffoldInfo Macro;
        /// <summary>
        /// Stored and exposed through ConnectFirst, but Calculate's out parameter of the same name
        /// shadows it, and the per-edge flags there come from Macro.
        /// </summary>
        bool[] connectfirst;

        /// <summary>
        /// Create new
        /// </summary>
        /// <param name="edges"></param>
        /// <param name="connectfirst"></param>
        public MultiCurveStepper(EdgeBase[] edges, bool[] connectfirst,IScaffoldInfo macro)
        {
            this.Edges = edges;
            this.connectfirst = connectfirst;
            Macro = macro;
        }



        public EdgeBase[] Edges { get; set; }
        public bool[] ConnectFirst { get => connectfirst; set => connectfirst = value; }

        /// <summary>
        /// hesaplama
        /// </summary>
        public EdgeBase[] Calculate(out bool[] connectfirst, out bool[] connectfirstoutout, out EdgeBase[] outedges)
        {
            List<Vector3d[]> curvepoints = new List<Vector3d[]>();
            List<Vector3d> outpoints = new List<Vector3d>();
            List<bool> outconnectfirst = new List<bool>();

            for (int i = 0; i < Edges.Length; i++)
            {
                EdgeBase edge = Edges[i];
                Vector3d[] outcurvepoint;
                Vector3d[] curve = stepcurve(edge, out outcurvepoint);




                // The first edge adds its two points directly, without the distance check. This
                // also gives addpoint a last point to compare against on later edges.
                if (i == 0)
                {
                    // With ConnectFirstPoints set, the first point is the last inner sample,
                    // outcurvepoint[4] at parameter 5/6, instead of the edge's start. The
                    // ConnectLastPoints case below likewise takes the first inner sample, at 1/6.
                    if (Macro.ConnectFirstPoints[i] == true)
                    {
                        outpoints.Add(outcurvepoint[outcurvepoint.Length - 1]);
                    }
                    else
                    {
                        outpoints.Add(edge.Points[0]);
                    }
                    if(Macro.ConnectLastPoints[i] == true)
                    {
                        outpoints.Add(outcurvepoint[0]);
                    }
                    else
                    {
                        outpoints.Add(edge.Points[edge.Points.Length - 1]);
                    }

                    // The first edge contributes five flags: four true ones for its inner samples,
                    // followed by its ConnectFirstPoints value.
                    for (int j = 0; j < outcurvepoint.Length - 1; j++)
                    {
                        outconnectfirst.Add(true);
                    }

                    outconnectfirst.Add(Macro.ConnectFirstPoints[i]);



                }
                else
                {
                    // Later edges go through addpoint, so a point within lengthtolerance of the
                    // last one is dropped. The flags are appended whether or not the point was
                    // kept, six per edge.
                    if (Macro.ConnectFirstPoints[i] == true)
                    {
                        Vector3d p1 = outcurvepoint[0];
                        outpoints = addpoint(outpoints, p1);
                        outconnectfirst.Add(false);
                    }
                    else
                    {
                        outpoints = addpoint(outpoints, edge.Points[0]);
                        outconnectfirst.Add(true);
                    }

                    for (int j = 1; j < outcurvepoint.Length; j++)
                    {
                        outconnectfirst.Add(true);
                    }

                    if (Macro.ConnectLastPoints[i] == true)
                    {
                        outpoints = addpoint(outpoints, outcurvepoint[outcurvepoint.Length - 1]);
                    }
                    else
                    {
                        outpoints = addpoint(outpoints, edge.Points[1]);
                    }

                    outconnectfirst.Add(Macro.ConnectLastPoints[i]);

                }

                curvepoints.Add(curve);
            }
            connectfirst = outconnectfirst.ToArray();
            Vector3d[] outEdgeneods = outpoints.ToArray();

            outedges = createedges(curvepoints, out connectfirstoutout);
            // The combined line is the return value; the per-edge polylines come back through
            // outedges.
            return new EdgeBase[] { new EdgeLine(outEdgeneods) };

        }

        /// <summary>
        /// Returns a new list and leaves ipoints unchanged; ipoints must hold at least one point.
        /// Example with tolerance 0.1: if the last point is (0,0,0), p at (0.05,0,0) is 0.05 away
        /// and is not added, while p at (0.2,0,0) would be added.
        /// </summary>
        List<Vector3d> addpoint(List<Vector3d> ipoints, Vector3d p)
        {
            List<Vector3d> outpoints = ipoints.ToList();
            if (Vector3d.Distance(ipoints[ipoints.Count - 1], p) > lengthtolerance)
            {
                outpoints.Add(p);
            }
            return outpoints;

        }

        EdgeBase[] createedges(List<Vector3d[]> curvepoints, out bool[] connectfirst)
        {
            List<bool> outconnectfirst = new List<bool>();

            for (int i = 0; i < curvepoints.Count; i++)
            {
                if (i == 0)
                {
                    outconnectfirst.Add(true);

                    for (int j = 0; j < curvepoints[i].Length - 2; j++)
                    {
                        outconnectfirst.Add(true);
                    }
                }
                else
                {
                    List<Vector3d> ilist = curvepoints[i].ToList();
                    // With ConnectFirstPoints[i] set, the previous curve's points 0 and 1 go in
                    // front of this curve.
                    if (Macro.ConnectFirstPoints[i] == true)
                    {
                        ilist.Insert(0, curvepoints[i - 1][0]);
                        ilist.Insert(1, curvepoints[i - 1][1]);

                    }
                    // When ConnectLastPoints[i-1] is set, the previous curve's points 2 and 3 then
                    // go in front of those. Otherwise only its point 3 goes in front, the previous
                    // curve is cut to its first three points, and one false flag is added. For i
                    // of 2 or more, the previous curve was already rewritten in its own pass, so
                    // indices 0 to 3 refer to that prefixed list. Example: both flags set at i = 1
                    // gives p2, p3, p0, p1 and then the seven samples, eleven points in all.
                    if (Macro.ConnectLastPoints[i - 1] == true)
                    {
                        ilist.Insert(0, curvepoints[i - 1][2]);
                        ilist.Insert(1, curvepoints[i - 1][3]);
                    }
                    else
                    {
                        ilist.Insert(0, curvepoints[i - 1][3]);
                        curvepoints[i - 1] = curvepoints.ToList()[i - 1].ToList().GetRange(0, 3).ToArray();

                        outconnectfirst.Add(false);
                    }
                    curvepoints[i] = ilist.ToArray();

                    // Adds Length-2 copies of the previous edge's ConnectLastPoints flag, then one
                    // entry for this edge's ConnectLastPoints.
                    for (int j = 0; j < curvepoints[i].Length - 2; j++)
                    {
                        outconnectfirst.Add(Macro.ConnectLastPoints[i - 1]);
                    }

                    outconnectfirst.Add(Macro.ConnectLastPoints[i]);
                }


            }
            connectfirst = outconnectfirst.ToArray();

            // Edges are built only after all linking, so a cut made while processing a later curve
            // shows up in the earlier curve's edge.
            EdgeBase[] outedges = new EdgeBase[curvepoints.Count];
            for (int i = 0; i < curvepoints.Count; i++)
            {
                EdgeBase edge = new EdgeLine(curvepoints[i]);
                outedges[i] = edge;
            }
            return outedges;
        }

        /// <summary>
        /// Samples the edge at parameters 0, 1/6, …, 1 and returns all seven points; outcurvepoint
        /// gets the five inner ones, indices 1 to 5. Any edge that is not an EdgeArc is read
        /// through EdgeSpline's Curve.
        /// </summary>
        Vector3d[] stepcurve(EdgeBase edge, out Vector3d[] outcurvepoint)
        {
            if (edge is EdgeArc)
            {
                EdgeArc arc = edge as EdgeArc;
                Vector3d[] points = new Vector3d[7];
                Vector3d[] outcurvepoints = new Vector3d[5];
                for (int i = 0; i < 7; i++)
                {
                    points[i] = arc.GetPoint(i / 6.0);

                    if (i != 0 && i != 6)
                    {
                        outcurvepoints[i - 1] = points[i];
                    }
                }
                outcurvepoint = outcurvepoints;
                return points;
            }
            else
            {
                EdgeSpline arc = edge as EdgeSpline;
                Vector3d[] points = new Vector3d[7];
                Vector3d[] outcurvepoints = new Vector3d[5];

                for (int i = 0; i < 7; i++)
                {
                    points[i] = arc.Curve.GetPoint(i / 6.0);

                    if (i != 0 && i != 6)
                    {
                        outcurvepoints[i - 1] = points[i];
                    }
                }
                outcurvepoint = outcurvepoints;
                return points;

            }
        }


        /// <summary>
        /// Only the first pass of the outer loop does any work. For indices 1 to 6 whose
        /// ConnectFirstPoints flag is set, it reads Macro.MultiEdges[j] as a percentage, so 25
        /// becomes parameter 0.25, and samples the arc there; other slots keep their default value.
        /// Slots 0 and 6 then get the edge's two points, and the array is sorted. Non-arc edges get
        /// empty arrays.
        /// </summary>
        Vector3d[] stepcurve_değiiken(EdgeBase edge, out Vector3d[] outcurvepoint)
        {
            if (edge is EdgeArc)
            {
                EdgeArc arc = edge as EdgeArc;
                Vector3d[] points = new Vector3d[7];

                for (int i = 0; i < 7; i++)
                {
                    if (i == 0)
                    {
                        for (int j = 1; j < 7; j++)
                        {
                            double pert = this.Macro.MultiEdges[j];
                            if (Macro.ConnectFirstPoints[j] == true)
                            {
                                pert /= 100;
                                points[j] = arc.GetPoint(pert);
                            }
                           
                        }
                        points[0] = edge.Points[0];
                        points[6] = edge.Points[1];
                        System.Array.Sort(points);
                    }
                }


                Vector3d[] outcurvepoints = new Vector3d[5];
                for (int i = 0; i < 7; i++)
                {
                    if (i != 0 && i != 6)
                    {
                        outcurvepoints[i - 1] = points[i];
                    }
                }
                outcurvepoint = outcurvepoints;
                return points;
            }
            else
            {
                outcurvepoint = new Vector3d[0];
                return new Vector3d[0];

            }
        }
        /// <summary>
        /// Public and shared by all instances, so changing it alters addpoint's duplicate check
        /// everywhere. The static constructor sets it to 0.1.
        /// </summary>
        public static double lengthtolerance;



        static MultiCurveStepper()
        {
            lengthtolerance = 0.1;
        }
    }
}
