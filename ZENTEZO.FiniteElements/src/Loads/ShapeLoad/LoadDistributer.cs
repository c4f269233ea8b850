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

        Vector3d[] boundpoints;
        Vector3d[][] holepoints;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDistributer(Vector3d[] boundpoints,
                               Vector3d[][] holepoints,
                               Vector3d[] loadpoints, FrameGroup[] frames, YayılıGroupLoad load, int phsicalelementid)
        {
            MainLoad = load;
            this.loadpoints = loadpoints;
            this.boundpoints = boundpoints;
            this.holepoints = holepoints ?? new Vector3d[0][];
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

        /// <summary>
        /// Shares the load among the frames: the load's polygon (loadpoints: the surface's bound, or
        /// a zone of it) is cut into cells no wider than the mesh length (ten each way at least),
        /// and the load of each cell inside the bound and out of its holes goes to the frame
        /// nearest its centre, at the point of the frame nearest to it (a varying load by its
        /// value there, Ratio). The cells inside the polygon share its area. MainLoad.Load is per area in
        /// kN/m², given along MainLoad.Direction (Local3: the normal of the plane through the
        /// first three bound points; a projected direction: per area of the surface's projection
        /// square to it); the frames take N.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDistributerResult Calculate()
        {
            if (MainLoad == null)
                return null;
            var pressure = Pressure(MainLoad, boundpoints, out var origin, out var e1, out var e2);
            var ratio = Ratio(MainLoad, origin, e1, e2);
            var bound = boundpoints.Select(p => Plan(p, origin, e1, e2)).ToArray();
            var holes = holepoints.Select(h => h.Select(p => Plan(p, origin, e1, e2)).ToArray()).ToArray();
            var polygon = loadpoints.Select(p => Plan(p, origin, e1, e2)).ToArray();
            double s0 = polygon.Min(p => p.x), s1 = polygon.Max(p => p.x), t0 = polygon.Min(p => p.y), t1 = polygon.Max(p => p.y);
            int count(double width) => meshlength > 0 ? Math.Max(10, (int)Math.Ceiling(width / meshlength)) : 10;
            int ns = count(s1 - s0), nt = count(t1 - t0);
            double ds = (s1 - s0) / ns, dt = (t1 - t0) / nt;
            var loads = Frames.Select(f => new List<double[]>()).ToArray();
            var locations = Frames.Select(f => new List<Vector3d>()).ToArray();
            int cells = 0;
            for (int i = 0; i < ns; i++)
                for (int j = 0; j < nt; j++)
                {
                    var c = new Vector2d(s0 + (i + 0.5) * ds, t0 + (j + 0.5) * dt);
                    if (!Inside(bound, c) || !Inside(polygon, c))
                        continue;
                    cells++;
                    if (holes.Any(h => Inside(h, c)))
                        continue;
                    var point = origin + e1 * c.x + e2 * c.y;
                    int nearest = -1;
                    double mindistance = double.MaxValue;
                    Vector3d onframe = point;
                    for (int k = 0; k < Frames.Length; k++)
                    {
                        Vector3d a = Frames[k].Node1.Position, ab = Frames[k].Node2.Position - a;
                        var q = a + ab * Math.Max(0, Math.Min(1, (point - a).Dot(ab) / ab.Dot(ab)));
                        var distance = (point - q).Length;
                        if (distance < mindistance)
                        {
                            mindistance = distance;
                            nearest = k;
                            onframe = q;
                        }
                    }
                    var r = ratio(c);
                    loads[nearest].Add(new[] { pressure.X * r, pressure.Y * r, pressure.Z * r });
                    locations[nearest].Add(onframe);
                }
            // Each cell's share of the area.
            double area = cells == 0 ? 0 : Area(polygon) / cells;
            return new LoadDistributerResult
            {
                FrameResults = Enumerable.Range(0, Frames.Length).Where(k => loads[k].Count > 0)
                    .Select(k => new FrameLoadDistributionResult(Frames[k], loads[k].Select(f => f.Select(x => x * area).ToArray()).ToArray(), locations[k].ToArray()))
                    .ToArray(),
            };
        }

        /// <summary>
        /// The pressure (N/m², global axes) of the load's value Load on the surface of the bound,
        /// and the surface's plane axes (origin, e1, e2) through its first three points.
        /// </summary>
        static Vector3d Pressure(YayılıGroupLoad load, Vector3d[] boundpoints, out Vector3d origin, out Vector3d e1, out Vector3d e2)
        {
            origin = boundpoints[0];
            e1 = (boundpoints[1] - origin).Normalize();
            var normal = e1.Cross(boundpoints[2] - origin).Normalize();
            e2 = normal.Cross(e1);
            var direction = load.Direction == YayılıLoadDirection.Local3 ? normal : YayılıLoadsFrame.GlobalDirection(load.Direction);
            var pressure = direction * (load.Load * 1000.0);
            if (load.Direction == YayılıLoadDirection.XProjected || load.Direction == YayılıLoadDirection.YProjected
                || load.Direction == YayılıLoadDirection.ZProjected || load.Direction == YayılıLoadDirection.GravityProjected)
                pressure *= Math.Abs(normal.Dot(direction));
            return pressure;
        }

        /// <summary>
        /// The force (N, global axes) the load on the surface of the bound puts on a shell of it
        /// (its corners): the pressure over the part of the shell inside the load's polygon (its
        /// Points, a zone; else the whole shell), at that part's centroid (exact for a load varying
        /// linearly).
        /// </summary>
        public static Vector3d ForceOnShell(YayılıGroupLoad load, Vector3d[] boundpoints, Vector3d[] shell)
        {
            var pressure = Pressure(load, boundpoints, out var origin, out var e1, out var e2);
            var part = shell.Select(p => Plan(p, origin, e1, e2)).ToArray();
            if (load.Points != null)
            {
                // The zone clipped by each side of the (convex) shell, kept on the shell's inner side.
                var sign = Math.Sign(SignedArea(part));
                var zone = load.Points.Select(p => Plan(p, origin, e1, e2)).ToList();
                for (int i = 0; i < part.Length && zone.Count > 0; i++)
                {
                    Vector2d a = part[i], b = part[(i + 1) % part.Length];
                    double side(Vector2d p) => sign * ((b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x));
                    var clipped = new List<Vector2d>();
                    for (int k = 0; k < zone.Count; k++)
                    {
                        Vector2d p = zone[k], q = zone[(k + 1) % zone.Count];
                        double sp = side(p), sq = side(q);
                        if (sp >= 0) clipped.Add(p);
                        if (sp * sq < 0) clipped.Add(new Vector2d(p.x + (q.x - p.x) * sp / (sp - sq), p.y + (q.y - p.y) * sp / (sp - sq)));
                    }
                    zone = clipped;
                }
                part = zone.ToArray();
            }
            double area = Area(part);
            if (area == 0)
                return new Vector3d(0, 0, 0);
            // The centroid of the part.
            double cx = 0, cy = 0;
            for (int i = 0, j = part.Length - 1; i < part.Length; j = i++)
            {
                var cross = part[j].x * part[i].y - part[i].x * part[j].y;
                cx += (part[j].x + part[i].x) * cross;
                cy += (part[j].y + part[i].y) * cross;
            }
            var a6 = 6 * SignedArea(part);
            return pressure * (area * Ratio(load, origin, e1, e2)(new Vector2d(cx / a6, cy / a6)));
        }

        /// <summary>
        /// The load at a point of the plane over its Load: 1 for a uniform load; for one
        /// varying over points (Points, Loads: a drift's trapezoid or triangle),
        /// the plane through their values (least squares, exact where they lie on one).
        /// </summary>
        static Func<Vector2d, double> Ratio(YayılıGroupLoad load, Vector3d origin, Vector3d e1, Vector3d e2)
        {
            if (load.Points == null || load.Loads == null || load.Load == 0)
                return c => 1;
            var m = new double[3, 3];
            var r = new double[3];
            for (int i = 0; i < load.Points.Length; i++)
            {
                var p = Plan(load.Points[i], origin, e1, e2);
                var row = new[] { 1, p.x, p.y };
                for (int j = 0; j < 3; j++)
                {
                    r[j] += row[j] * load.Loads[i];
                    for (int k = 0; k < 3; k++)
                        m[j, k] += row[j] * row[k];
                }
            }
            var x = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.DenseOfArray(m).Solve(MathNet.Numerics.LinearAlgebra.Vector<double>.Build.Dense(r));
            return c => (x[0] + x[1] * c.x + x[2] * c.y) / load.Load;
        }

        /// <summary>
        /// The point in the plane's axes e1, e2 from its origin.
        /// </summary>
        static Vector2d Plan(Vector3d p, Vector3d origin, Vector3d e1, Vector3d e2)
        {
            return new Vector2d((p - origin).Dot(e1), (p - origin).Dot(e2));
        }

        /// <summary>
        /// Whether the point, seen along the normal, lies inside the plane polygon.
        /// </summary>
        public static bool Inside(Vector3d[] polygon, Vector3d normal, Vector3d p)
        {
            var e1 = (polygon[1] - polygon[0]).Normalize();
            var e2 = normal.Cross(e1);
            return Inside(polygon.Select(x => Plan(x, polygon[0], e1, e2)).ToArray(), Plan(p, polygon[0], e1, e2));
        }

        /// <summary>
        /// Whether the point lies inside the polygon (crossings of a ray along x).
        /// </summary>
        static bool Inside(Vector2d[] polygon, Vector2d p)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
                if ((polygon[i].y > p.y) != (polygon[j].y > p.y)
                    && p.x < polygon[j].x + (p.y - polygon[j].y) * (polygon[i].x - polygon[j].x) / (polygon[i].y - polygon[j].y))
                    inside = !inside;
            return inside;
        }

        static double Area(Vector2d[] polygon)
        {
            return Math.Abs(SignedArea(polygon));
        }

        /// <summary>
        /// The area of the polygon, positive when its corners run anticlockwise.
        /// </summary>
        static double SignedArea(Vector2d[] polygon)
        {
            double sum = 0;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
                sum += polygon[j].x * polygon[i].y - polygon[i].x * polygon[j].y;
            return sum / 2;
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
                        if (minframe == null || (CreateNewNode(boundnodes, allnodes, newpoint, minframe, out var addednew, out var existind) == null && j != 0))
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
                                if (yeniinnerpoints.Count > 1)
                                {
                                    // Links each new inner point to the one before it; the first
                                    // inner point of all has no predecessor and gets no edge.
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

        /// <summary>
        /// Where on the frame each of the Loads acts.
        /// </summary>
        Vector3d[] locations;

        /// <summary>
        /// Forces (X, Y, Z) on the frame at the locations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameLoadDistributionResult(FrameGroup frame, double[][] loads, Vector3d[] locations)
        {
            Frame = frame;
            Loads = loads;
            this.locations = locations;
        }

        public FrameGroup Frame { get; set; }

        /// <summary>
        /// The forces as uniform loads over equal stretches of the frame, each stretch taking the
        /// forces on it: one stretch in the general mode; in the distributed mode as many as keep
        /// them no longer than the frame's load mesh (a divisor of 100, so that CreateLoad's
        /// rounding keeps their ends).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public YayılıLoadsFrame[] CreateLoads(LoadCreationMode mode, LoadCaseStatic pattern)
        {
            double length = Frame.Length, mesh = Math.Max(Frame.MeshsizeY, Frame.MeshsizeZ);
            var axis = (Frame.Node2.Position - Frame.Node1.Position) / length;
            int n = mode == LoadCreationMode.General || mesh <= 0 ? 1 : new[] { 1, 2, 4, 5, 10, 20, 25, 50, 100 }.FirstOrDefault(k => length / k <= mesh);
            if (n == 0) n = 100;
            var stretch = locations.Select(p => Math.Max(0, Math.Min(n - 1, (int)((p - Frame.Node1.Position).Dot(axis) / length * n)))).ToArray();
            var result = new List<YayılıLoadsFrame>();
            for (int k = 0; k < n; k++)
            {
                SumOnlyForceNotMoment(Loads.Where((f, i) => stretch[i] == k).ToArray(), out var x, out var y, out var z);
                double perlength = n / length;
                result.AddRange(CreateLoad((double)k / n, (double)(k + 1) / n, x * perlength, y * perlength, z * perlength, pattern).Where(l => l.LoadValue1 != 0));
            }
            return result.ToArray();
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
                // Made by the program from the surface's loads at each solve (and dropped before the next).
                retval[i] = new YayılıLoadsFrame(pattern, LoadType.Force, directions[i], LoadAddType.Automatic)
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
