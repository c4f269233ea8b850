using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad
{
    /// <summary>
    /// Distributes an area load given by a polygon of load points onto the supporting frame groups.
    /// </summary>
    public class LoadDistributer
    {
        public bool hatakontrolüyap = false;
        public int Id;
        double meshlength;
        public YayılıGroupLoad MainLoad { get; set; }

        public Vector3d[] loadpoints { get; set; }

        public FrameGroup[] Frames { get; set; }

        double samenodelocation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDistributer(Vector3d[] boundpoints,
                               Vector3d[][] holepoints,
                               Vector3d[] loadpoints, FrameGroup[] frames, YayılıGroupLoad load, int phsicalelementid)
        {
            MainLoad = load;
            this.loadpoints = loadpoints;
            Frames = frames;
            Id = phsicalelementid;

            // Mesh length and the node-merge tolerance come from the first frame group only, so
            // frames must hold at least one entry.
            var frame0 = frames[0];
            meshlength = Math.Max(frame0.MeshsizeZ, frame0.MeshsizeY);
            // Compared below against a squared distance, so the match radius is the square root of
            // this value.
            samenodelocation = frame0.CriticalLenght * 0.5;
        }

        /// <summary>
        /// Distributes the loads of a shell group to the frame groups of its structure that run
        /// along its bound (both end nodes on the bound); null when there are none.
        /// </summary>
        internal static LoadDistributerResult LoadAllocator(IPhysicalElement owner, ShellGroupForLoadDistrubituon group)
        {
            var structure = group.GroupElements?.FirstOrDefault()?.Parent;
            if (structure == null || group.Bound == null)
                return null;
            var frames = structure.grouplist.OfType<FrameGroup>()
                .Where(f => group.Bound.Contains(f.Node1) && group.Bound.Contains(f.Node2)).ToArray();
            if (frames.Length == 0)
                return null;
            var bound = group.Bound.Select(x => x.Position).ToArray();
            var holes = group.Holes?.Where(h => h != null).Select(h => h.Select(x => x.Position).ToArray()).ToArray();
            return new LoadDistributer(bound, holes, bound, frames, null, owner.Id).Calculate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDistributerResult Calculate()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createpoints(out NodeFE[] boundpoints, out NodeFE[][] holepoints,
                                  out NodeFE[] innerpoints, out int[] inneredges)
        {
            var boundnodes = new List<NodeFE>(); //mevcut noktalar
            var allnodes = new List<NodeFE>(); //mevcut noktalar

            var yeniboundpoints = new List<NodeFE>(); //yeni triangulation için bounding noktalar
            var yeniinnerpoints = new List<NodeFE>(); //yeni triangulation için inner noktalar

            var yeniinneredges = new List<(int startindex, int endindex)>(); //yeni triangulation için edges tariflerini içeren array

            var loadpointlen = loadpoints.Length;

            for (int i = 0; i < loadpointlen; i++)
            {
                {
                    var vec1 = loadpoints[i];
                    // The last point wraps back to the first, so the polygon is treated as closed.
                    var vec2 = (i == loadpointlen - 1) ? loadpoints[0] : loadpoints[i + 1];

                    // With only two load points the closing edge gets a zero length and is split
                    // at its midpoint instead.
                    var charlength = (loadpointlen == 2 && i == loadpointlen - 1) ? 0 : meshlength;
                    var donguvar = (Math.Abs(charlength) < 1e-10);

                    if (donguvar)
                        charlength = (vec2 - vec1).Length / 2;

                    var allpoints = SplitPoints(vec1, vec2, charlength);

                    // The first split point is dropped in that case because it repeats the start
                    // of the previous edge.
                    if (donguvar)
                        allpoints = allpoints.Skip(1).ToArray();

                    for (int j = 0; j < allpoints.Length; j++)
                    {
                        var newpoint = new NodeFE(new Vector3d(allpoints[j].x, allpoints[j].y, loadpoints[i].z));
                        FrameNodetag minframe = null;
                        double minmesafe = 0;

                        for (int k = 0; k < Frames.Length; k++)
                        {
                            var frame = Frames[k];
                            var frameyonu = frame.FrameAxis;

                            var dogrusu = newpoint.Position - frame.Node1.Position;
                            var dogrusudegisti = frameyonu.Cosines * dogrusu.ToArray();

                            // Points more than 0.1 above the frame in its local third axis are not
                            // assigned to it; points below any distance still count.
                            if (dogrusudegisti[2] > 0.1)
                                continue;

                            var fark = Math.Abs(dogrusudegisti[2]);
                            if (minframe == null || minmesafe > fark)
                            {
                                var tag = new FrameNodetag() { Frame = frame, Bölge = 0 };
                                minframe = tag;
                                minmesafe = fark;
                            }
                        }

                        // Points that no frame accepts, or that merge into an existing node, are
                        // not added again.
                        if (minframe == null || CreateNewNode(boundnodes, allnodes, newpoint, minframe, out var addednew, out var existind) == null)
                            continue;

                        if (addednew)
                        {
                            if (j == 0)
                            {
                                boundnodes.Add(newpoint);
                                yeniboundpoints.Add(newpoint);
                            }
                            else
                            {
                                yeniinnerpoints.Add(newpoint);
                                if (allpoints.Length > 1)
                                {
                                    // Links each new inner point to the one before it; the first
                                    // inner point of all gives a start index of -1.
                                    yeniinneredges.Add((yeniinnerpoints.Count - 2, yeniinnerpoints.Count - 1));
                                }
                            }
                        }

                        // A merged start point reuses the existing node so the boundary refers to
                        // one shared node.
                        if (!addednew && j == 0)
                        {
                            yeniboundpoints.Add(allnodes[existind]);
                            boundnodes.Add(allnodes[existind]);
                        }
                    }
                }
            }
            boundpoints = yeniboundpoints.ToArray();
            holepoints = null;
            innerpoints = yeniinnerpoints.ToArray();
            // Flattens the edges into start and end index pairs for the triangulation input.
            inneredges = yeniinneredges.SelectMany(x => new int[] { x.startindex, x.endindex }).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeFE CreateNewNode(List<NodeFE> boundnodes, List<NodeFE> allnodes, NodeFE newnode, FrameNodetag newnodetag, out bool addednew, out int existindex)
        {
            // The first node is stored without a proximity check and also counts as a boundary
            // node.
            if (boundnodes.Count == 0)
            {
                newnodetag.AddNodes(newnode, 0);
                boundnodes.Add(newnode);
                allnodes.Add(newnode);
                addednew = true;
                existindex = -1;
                return newnode;
            }

            for (int i = 0; i < allnodes.Count; i++)
            {
                // LengthKare is squared, so it is checked against samenodelocation directly; nodes
                // closer than this merge.
                if ((allnodes[i].Position - newnode.Position).LengthSquared < samenodelocation)
                {
                    NodeFE node = null;
                    int elementname = -1;
                    if ((node = (allnodes[i].Tag as FrameNodetag).Frame.NodeAHaveName(allnodes[i])) != null)
                    {
                        elementname = node.NodeId;
                    }
                    else if ((node = (allnodes[i].Tag as FrameNodetag).Frame.NodeBHaveName(allnodes[i])) != null)
                    {
                        elementname = node.NodeId;
                    }
                    // The matched node is named after the frame end node's Id, or "-1" when
                    // neither end matches.
                    allnodes[i].Name = elementname.ToString();
                    existindex = i;
                    addednew = false;
                    return null;
                }
            }
            newnodetag.AddNodes(newnode, 0);
            existindex = -1;
            addednew = true;
            allnodes.Add(newnode);
            return newnode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector2d[] SplitPoints(Vector3d vec1, Vector3d vec2, double meshlength)
        {
            return null;
        }
    }

    public class FrameNodetag
    {
        int gy;
        List<int> membercounts;

        public FrameGroup Frame { get; set; }

        public int Bölge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNodes(NodeFE node, int membercount)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameLoadDistributionResult CreateResult(LoadCaseStatic loadcase)
        {
            return null;
        }
    }

    public class LoadDistributerResult
    {
        public FeStructure Yapı { get; set; }
        public FrameLoadDistributionResult[] FrameResults;
    }

    public class FrameLoadDistributionResult
    {
        public double[][] Loads;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameLoadDistributionResult(FrameGroup frame, double[][] loads, Vector3d[] locations)
        {
        }

        public FrameGroup Frame { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public YayılıLoadsFrame[] CreateLoads(LoadCreationMode mode, LoadCaseStatic pattern)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private YayılıLoadsFrame[] CreateLoad(double startrelative, double endrelative, double xforce, double yforce, double zforce, LoadCaseStatic pattern)
        {
            var retval = new YayılıLoadsFrame[3];
            // Region ends are rounded to two decimals, so positions closer than 0.005 of the
            // length snap together.
            startrelative = Math.Round(startrelative,2);
            endrelative = Math.Round(endrelative,2);
            // One uniform load over the region for each global direction.
            var forces = new[] { xforce, yforce, zforce };
            var directions = new[] { YayılıLoadDirection.X, YayılıLoadDirection.Y, YayılıLoadDirection.Z };
            for (int i = 0; i < 3; i++)
                retval[i] = new YayılıLoadsFrame(pattern, LoadType.Force, directions[i], LoadAddType.Distrubuted)
                {
                    Direction = directions[i],
                    LoadValue1 = forces[i],
                    LoadValue2 = forces[i],
                    DistType = LoadDistanceType.Relatif,
                    LoadDistance1 = (float)startrelative,
                    LoadDistance2 = (float)endrelative,
                };
            return retval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SumOnlyForceNotMoment(double[][] nodalforces, out double x, out double y, out double z)
        {
            x = 0;
            y = 0;
            z = 0;
            for (int i = 0; i < nodalforces.Length; i++)
            {
                x += nodalforces[i][0];
                y += nodalforces[i][1];
                z += nodalforces[i][2];
            }
        }
    }
}
