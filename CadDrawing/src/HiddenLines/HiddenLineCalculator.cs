using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CadDrawing.EdgeResults;
using CadDrawing.Regions;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    public class HiddenLineCalculator
    {
        /// <summary>
        /// Scale used by Key. With 100000, coordinates are rounded to 1e-5, so ends within about
        /// 5e-6 on each axis share a key.
        /// </summary>
        public static double clipperçarpan = 100000d;
        HiddenSolid[] solids;
        public HiddenSolid[] Solids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return solids; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { solids = value; }
        }
        public ViewInfo viewinfo;
        int startyüzdeglobal = 0, endyüzdeglobal = 0;
        bool ismultthread = true;
        bool isselfhiddentest = true;

        /// <summary>
        /// Depth range of all edge ends, filled by CalculateBounds.
        /// </summary>
        public float minz = float.MaxValue, maxz = float.MinValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HiddenLineCalculator(HiddenSolid[] solids, ViewInfo viewinfo)
        {
            this.Solids = solids;
            this.viewinfo = viewinfo;
        }
        /// <summary>
        /// This constructor's default turns self-hidden pieces off. A call with only two arguments
        /// binds to the constructor above instead, which keeps them on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HiddenLineCalculator(HiddenSolid[] solids, ViewInfo viewinfo, bool issselfhiddentest=false)
        {
            this.Solids = solids;
            this.viewinfo = viewinfo;
            this.isselfhiddentest = issselfhiddentest;
        }

        /// <summary>
        /// The visible and hidden pieces of every edge of the solids, one group for each parent
        /// object of the solids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
      public  EdgeResultsGroup[] Calculate(bool ismultithread,int startyüzde=0, int endyüzde = 100)
        {
            ismultthread = ismultithread;
            startyüzdeglobal = startyüzde;
            endyüzdeglobal = endyüzde;
            // Projections must come first, since CalculateBounds reads the edges and faces
            // collected there.
            CalculateProjections();
            CalculateBounds();
            // Each edge only reads the shared face index and writes its own pieces. Saving locks
            // the group, so edges can run in any order.
            if (ismultithread)
                Parallel.For(0, edges.Count, i => ProcessRange(i, i + 1));
            else
                ProcessRange(0, edges.Count);
            // One group per distinct parent object.
            return groups.Values.ToArray();
        }
        List<EdgeH> edges = null;
        Dictionary<object, EdgeResultsGroup> groups;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CalculateBounds()
        {
            foreach (var edge in edges)
            {
                if (edge.minz < minz) minz = (float)edge.minz;
                if (edge.maxz > maxz) maxz = (float)edge.maxz;
            }
            faceregions = new ControlRegionManager<FaceInfo>(faceinfos.ToArray());
            faceregions.Calculate(ismultthread);
        }
        /// <summary>
        /// Projects the solids and collects their edges once each, with the one or two faces that
        /// meet at each edge; edges inside a flat surface are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CalculateProjections()
        {
            edges = new List<EdgeH>();
            faceinfos = new List<FaceInfo>();
            groups = new Dictionary<object, EdgeResultsGroup>();
            // Dictionary keys cannot be null, so solids with no parent object are grouped under
            // this one key. Their group's ParentObject stays null.
            var nullkey = new object();
            foreach (var solid in Solids)
            {
                var key = solid.ParentObject ?? nullkey;
                if (!groups.TryGetValue(key, out var group))
                    groups[key] = group = new EdgeResultsGroup { ParentObject = solid.ParentObject,Results = new List<EdgeResults.Edge>() };
                // A solid that already carries Edges gives one EdgeH per edge with no faces. Its
                // faces are neither projected nor added to the face index, so they hide nothing.
                if (solid.Edges != null)
                {
                    foreach (var e in solid.Edges)
                    {
                        var edge = new EdgeH(viewinfo.ProjectNew(e.p1real), viewinfo.ProjectNew(e.p2real), e.p1real, e.p2real, group) { ParentHiddenSolid = solid };
                        edges.Add(edge);
                    }
                    continue;
                }
                solid.Project(viewinfo);
                // Edges are matched by their rounded end keys, ordered so that A-B and B-A give
                // the same key. The first face becomes Face1 and a later face with the same key
                // becomes Face2.
                var shared = new Dictionary<(long, long, long, long, long, long), EdgeH>();
                foreach (var face in solid.faces)
                {
                    faceinfos.Add(face);
                    // The outer bound and each hole; the modulo closes each loop from the last
                    // point back to the first.
                    foreach (var wire in new[] { face.SolidFace.Bound }.Concat(face.SolidFace.Holes ?? new Wire[0]))
                    {
                        var pts = wire.Points;
                        for (int i = 0; i < pts.Length; i++)
                        {
                            Vector3d a = pts[i], b = pts[(i + 1) % pts.Length];
                            var ka = Key(a); var kb = Key(b);
                            // Ends that round to the same key make no edge.
                            if (ka == kb) continue;
                            var k = ka.CompareTo(kb) < 0 ? (ka.Item1, ka.Item2, ka.Item3, kb.Item1, kb.Item2, kb.Item3) : (kb.Item1, kb.Item2, kb.Item3, ka.Item1, ka.Item2, ka.Item3);
                            if (shared.TryGetValue(k, out var existing))
                            {
                                existing.Face2 = face;
                                continue;
                            }
                            var edge = new EdgeH(viewinfo.ProjectNew(a), viewinfo.ProjectNew(b), a, b, group) { Face1 = face, ParentHiddenSolid = solid };
                            shared[k] = edge;
                        }
                    }
                }
                // Face2 is known only after every face of the solid is seen, so the flat-surface
                // filter runs here.
                edges.AddRange(shared.Values.Where(e => !e.IsSurfeceInnerEdge()));
            }
        }

        /// <summary>
        /// Example: x = 1.2345678 gives 123456.78, which rounds to 123457.
        /// </summary>
        static (long, long, long) Key(Vector3d p) => ((long)System.Math.Round(p.x * clipperçarpan), (long)System.Math.Round(p.y * clipperçarpan), (long)System.Math.Round(p.z * clipperçarpan));

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessRange(int e, int g)
        {
            for (int i = e; i < g; i++)
            {
                var edge = edges[i];
                edge.AssingVisibleHidden(faceregions);
                // When the self-hidden test is off, self-hidden pieces are drawn as visible.
                if (!isselfhiddentest && edge.segmentvisible != null)
                    for (int k = 0; k < edge.segmentvisible.Length; k++)
                        if (edge.segmentvisible[k] == LineType.SelfHidden)
                            edge.segmentvisible[k] = LineType.Visible;
                // Classification, line building and saving must run in this order for each edge.
                edge.CreateLines();
                edge.savelineresult();
            }
        }
     
       

        List<FaceInfo> faceinfos;
       
        int başboundbul = 0, sonboundbul = 0, başsplitedge = 0, sonsplitedge = 0, başclas = 0, sonclas = 0;
        /// <summary>
        /// Links two edges that meet: the first edge's end split point is where the second begins,
        /// when both lie in the given region.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void setitio(ControlRegionBase represivegi, EdgeH edge, EdgeH edge_2)
        {
            if (represivegi.IsSegmentIntersect(new Vector2d(edge.p1.x, edge.p1.y), new Vector2d(edge.p2.x, edge.p2.y))
                && represivegi.IsSegmentIntersect(new Vector2d(edge_2.p1.x, edge_2.p1.y), new Vector2d(edge_2.p2.x, edge_2.p2.y)))
                edge.SplitEdge(new[] { edge_2 });
        }
        CadDrawing.Regions.ControlRegionManager<EdgeH> edgeregions;
        CadDrawing.Regions.ControlRegionManager<FaceInfo> faceregions;
    }
}
