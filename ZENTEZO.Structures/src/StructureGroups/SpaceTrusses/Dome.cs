/*
 * Builds a dome as a structure group: SplitCount ribs run from an apex over the centre down to
 * evenly spaced points on a base circle, a ring of frames joins those points, and the base
 * sheeting can be repeated around the circle. Setting SheetingSection builds basesheting, and
 * GetSheting repeats that one panel. Frames are tracked through a set of edgeindexs, unordered
 * vertex-index pairs that count the frames laid on them. The IcosaHedronDome extensions build
 * icosahedron shells, keep the triangles on or above a plane, record their sides in the same kind
 * of set and turn them into sheetings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.SolidL;

using System.Windows.Markup;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public class Dome : StructureGroup
    {
        #region Fields

        /// <summary>
        /// Backing field for SheetingSection; a non-null value also rebuilds basesheting.
        /// </summary>
        ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection sheetingsection = null;

        /// <summary>
        /// The single panel that GetSheting repeats SplitCount times around the full circle.
        /// </summary>
        public Sheeting basesheting = null;

        /// <summary>
        /// Section given to the ribs; the ring takes its section from sectionselector.
        /// </summary>
        protected SectionSelector topsection;
      
        private float radius;
        private float height;
        /// <summary>
        /// Sheeting is added only when this is true and basesheting is set.
        /// </summary>
        protected bool iscreatesheeting= false;
        private int splitcount;
        internal NodeRestraint bottomrestraint = null;


        /// <summary>
        /// Keys under which the ribs, the ring frames and the sheetings are added to ElementList.
        /// </summary>
        protected static string FrameKey = "DomeFrames";
        protected static string FrameKeyBottom = "DomeFramesBottom";
        protected static string SheetingKey= "DomeSheetings";

        #endregion

        #region Constructors
        /// <summary>
        /// Each selector is its own new instance, starting from the project's first default
        /// rectangular shape.
        /// </summary>
        public Dome():base()
        {
            (topsection, sectionselector) = (new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]), new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]));
        }
        #endregion

        #region Properties

        public SheetingSection SheetingSection 
        { 
            get => sheetingsection; 
            // A null value clears the section but leaves the previous basesheting in place.
            set
            {
                sheetingsection = value;

                if (value!= null)
                {
                    basesheting = sheetingsection.CreateSheeting();
                }

            }
        }

        public override string MenuGroupType
        {
            get
            {
                return TreeElementOrder.Mainprofiles;
            }
        }

        #endregion

        #region Methods
        public SectionSelector TopSection { get => topsection; set => topsection = value; }

        /// <summary>
        /// SplitCount is set before the sample sheeting is made because the panel angle is 360 /
        /// SplitCount, so 20 gives 18 degrees.
        /// </summary>
        internal override void CreateSampleElement()
        {
            X = 0;
            Y = 0;
            Z = 0;
            R = 7.2f;
            H = 1.5f;
            SplitCount = 20;

            SheetingSection sh=GetSampleSheetingSection();

            SheetingSection = sh;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public float R { get => radius; set => radius = value; }
        public float H { get => height; set => height = value; }

        /// <summary>
        /// With zero, the loop in UpdateStructureGroupsInner makes no frames.
        /// </summary>
        public int SplitCount
        {
            get
            {
                return splitcount;
            }
            set
            {
                splitcount = value;
            }
        }

        public bool IscreateSheeting { get => iscreatesheeting; set => iscreatesheeting = value; }
        public NodeRestraint BottomRestraint { get => bottomrestraint; set => bottomrestraint = value; }
        /// <summary>
        /// Needs basesheting to be set; UpdateStructureGroupsInner checks this before calling.
        /// </summary>
        public Sheeting[] GetSheting()
        {
            return basesheting.GetOtherCircularPattern(SplitCount,360);
        }

        #endregion

        /// <summary>
        /// Lays SplitCount ribs from the base circle (radius R about X, Y at Z) up to the top H
        /// over its centre, the bottom ring joining the ribs' feet, and, when asked, the base
        /// sheeting's circular pattern.
        /// </summary>
        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            // The apex takes index SplitCount, so its rib pairs never match the ring pairs, whose
            // foot indices run from 0 to SplitCount - 1.
            var edgelist = new HashSet<edgeindexs>();
            List<Frame> ribs = new List<Frame>(), ring = new List<Frame>();
            Vector3d top = new Vector3d(X, Y, Z + H);
            // Foot k lies at angle 2πk / SplitCount; with R = 7.2 and SplitCount = 20, k = 5 is at
            // 90 degrees, giving (X, Y + 7.2, Z).
            Vector3d Foot(int k) => new Vector3d(X + R * Math.Cos(2 * Math.PI * k / SplitCount), Y + R * Math.Sin(2 * Math.PI * k / SplitCount), Z);
            for (int k = 0; k < SplitCount; k++)
            {
                AddEdgeFrame(edgelist, SplitCount, k, top, Foot(k), ribs);
                // The index (k + 1) % SplitCount makes the last ring pair (SplitCount - 1, 0), and
                // Foot(SplitCount) lies at angle 2π, the same place as Foot(0), so the ring
                // closes.
                AddEdgeFrame(edgelist, k, (k + 1) % SplitCount, Foot(k), Foot(k + 1), ring);
            }
            // Sections are set after all frames exist; a null selector leaves the Section null.
            ribs.ForEach(f => f.Section = topsection?.Section);
            ring.ForEach(f => f.Section = sectionselector?.Section);
            ElementList.AddElements(ribs.ToArray(), FrameKey);
            ElementList.AddElements(ring.ToArray(), FrameKeyBottom);
            if (iscreatesheeting && basesheting != null)
                ElementList.AddElements(GetSheting(), SheetingKey);
        }

        /// <summary>
        /// Builds three icosahedron shells of radius R + 1.4, R + 0.4 and R - 0.6, each cut by a
        /// horizontal plane, and scales every node's Z by 1.07, including the nodes of the passed
        /// shape, which are changed in place. Each shell's kept triangles become sheetings, and
        /// their sides go into the shared edgelist.
        /// </summary>
        private void CreateLayerSheetings(HashSet<edgeindexs> edgelist, PlaneD plane, IcosaHedron icosa, IcosaHedronShape shape, List<Frame> Frames, List<Sheeting> Sheetings)
        {
            PlaneD effectiveslanep2 = new PlaneD(new Vector3d(0, 0, 1), new Vector3d(0, 0, 7.2f + 1.4f));


            var shape2 = icosa.make_vertex_list(R + 1.4f);
            var result2 = icosa.get_edge_list(shape2.Nodes, shape2.Triangles);

            for (int i = 0; i < shape.Nodes.Count(); i++)
            {
                shape.Nodes[i].Z *= 1.07;
            }

            for (int i = 0; i < shape2.Nodes.Count(); i++)
            {
                shape2.Nodes[i].Z *= 1.07;
            }

            List<Vector3d> vertices2 = shape2.Nodes.ToList();
            Sheetings.AddRange(((IEnumerable<Sheeting>)icosa.MakeTriangles(effectiveslanep2, ((IEnumerable<Vector3d>)vertices2).ToList(), shape2.Triangles, result2.Edges, edgelist, this)).ToList());

            effectiveslanep2 = new PlaneD(new Vector3d(0, 0, 1), new Vector3d(0, 0, 7.2f + 0.4f));

            var shape3 = icosa.make_vertex_list(R + 0.4f);
            var result3 = icosa.get_edge_list(shape3.Nodes, shape3.Triangles);


            for (int i = 0; i < shape3.Nodes.Count(); i++)
            {
                shape3.Nodes[i].Z *= 1.07;
            }

            List<Vector3d> vertices3 = shape3.Nodes.ToList();

            Sheetings.AddRange(((IEnumerable<Sheeting>)icosa.MakeTriangles(effectiveslanep2, ((IEnumerable<Vector3d>)vertices3).ToList(), shape3.Triangles, result3.Edges, edgelist, this)).ToList());

            effectiveslanep2 = new PlaneD(new Vector3d(0, 0, 1), new Vector3d(0, 0, 7.2f - 0.6f));

            var shape4 = icosa.make_vertex_list(R - 0.6f);
            var result4 = icosa.get_edge_list(shape4.Nodes, shape4.Triangles);


            for (int i = 0; i < shape4.Nodes.Count(); i++)
            {
                shape4.Nodes[i].Z *= 1.07;
            }

            List<Vector3d> vertices4 = shape4.Nodes.ToList();

            Sheetings.AddRange(((IEnumerable<Sheeting>)icosa.MakeTriangles(effectiveslanep2, ((IEnumerable<Vector3d>)vertices4).ToList(), shape4.Triangles, result4.Edges, edgelist, this)).ToList());

            // Frames are collected only once all three shells have added their sheetings.
            foreach (var item in Sheetings)
            {
                Frames.AddRange(item.GetFrames(this));
            }
        }

        public override void CreateFiniteElement()
        {
            UpdateFiniteElements();

        }

        private void UpdateFiniteElements()
        {
        }


        /// <summary>
        /// Always adds a frame from st to sb, whether or not the pair is new. The pair's framecount
        /// is then raised on the instance already stored in the set, so calls with (3, 4) and later
        /// (4, 3) leave one entry with a count of 2.
        /// </summary>
        private void AddEdgeFrame(HashSet<edgeindexs> edgelist, int stop, int sbottom, Vector3d st, Vector3d sb, List<Frame> Frames)
        {
            Frame koshuk2 = new Frame();
            koshuk2.Start = st;
            koshuk2.End = sb;


            edgeindexs edgeindex = new edgeindexs(stop, sbottom);

            if (edgelist.Contains(edgeindex))
            {
                // The stored instance is fetched so that the count lands on it and not on the new,
                // unstored object.
                edgeindex = edgelist.Where((p) => p.Equals(edgeindex)).First();

            }
            else
            {
                edgelist.Add(edgeindex);
            }

            edgeindex.framecount++;

            Frames.Add(koshuk2);
        }

        /// <summary>
        /// Setting SheetingSection through the property also builds the clone's own basesheting. X,
        /// Y, Z, the sheeting flag and the loads are not carried over here.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            Dome clone = new Dome();

            clone.R = R;
            clone.H = H;
            clone.SplitCount = SplitCount;
            clone.Parent = Parent;
            clone.sectionselector = sectionselector;
            clone.topsection = topsection;
            clone.SheetingSection = SheetingSection;

            // Hands the clone to the copier and returns it.
            return clone.CloneCopyData(data);
        }

        public override void Move(CopyData data)
        {

        }
        /// <summary>
        /// Like CreateCopy, but it also carries the dead and live loads and does not register the
        /// result with any CopyData.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            return new Dome()
            {
                R = R,
                H = H,
                SplitCount = SplitCount,
                Parent = Parent,
                sectionselector = sectionselector,
                topsection = topsection,
                SheetingSection = SheetingSection,
                DeadLoad=DeadLoad,
                LiveLoad=LiveLoad
            };
        }

        public override MoveInfo MoveInfo => base.MoveInfo;

        /// <summary>
        /// The structure the dome stands in.
        /// </summary>
        public Structure Parent { get => Structure; set => Structure = value; }

        protected SectionSelector sectionselector;

        public float DeadLoad { get; set; }

        public float LiveLoad { get; set; }

        /// <summary>
        /// The copy handed to the copier, which fills it with the copies of the members.
        /// </summary>
        StructureGroup CloneCopyData(CopyData data)
        {
            data.SetNewGroup(this);
            return this;
        }

        /// <summary>
        /// The sample's sheeting: the first of the SplitCount panels, from the top H high over the
        /// centre down to the base circle of radius R between 0 and 360 / SplitCount degrees.
        /// </summary>
        SheetingSection GetSampleSheetingSection()
        {
            // With SplitCount 20 and R 7.2, a is 18 degrees, so the third corner is about (X +
            // 6.848, Y + 2.225, Z). The second and third corners match Foot(0) and Foot(1), so the
            // panel spans the first two ribs.
            double a = 2 * Math.PI / SplitCount;
            var section = new SheetingSection { Name = SheetingKey };
            section.Sheeting = new Sheeting(new[] { new Vector3d(X, Y, Z + H), new Vector3d(X + R, Y, Z), new Vector3d(X + R * Math.Cos(a), Y + R * Math.Sin(a), Z) }, section);
            return section;
        }
    }

    /// <summary>
    /// The vertices of an icosahedron sphere and its triangles (indexing them).
    /// </summary>
    internal class IcosaHedronShape
    {
        /// <summary>
        /// Indexed by the v1, v2 and v3 of each triangle.
        /// </summary>
        public Vector3d[] Nodes;

        public IcosaHedron.IcosaHedronResult[] Triangles;

        /// <summary>
        /// Its triangles' sides, each once (as vertex index pairs).
        /// </summary>
        public (int, int)[] Edges;
    }

    internal static class IcosaHedronDome
    {
        /// <summary>
        /// The 20 triangles of the icosahedron on a sphere of the radius about the origin.
        /// </summary>
        public static IcosaHedronShape make_vertex_list(this IcosaHedron icosa, double radius)
        {
            // Vertices are read only after Create has run for this radius.
            var triangles = icosa.Create(0, radius, new Vector3d(0, 0, 0));
            return new IcosaHedronShape { Nodes = icosa.Vertices.ToArray(), Triangles = triangles };
        }

        public static IcosaHedronShape get_edge_list(this IcosaHedron icosa, Vector3d[] nodes, IcosaHedron.IcosaHedronResult[] triangles)
        {
            // Each side is ordered low-to-high before Distinct, so triangles (0,1,2) and (2,1,3)
            // yield (0,1), (1,2), (0,2), (1,3) and (2,3), with the shared side (1,2) listed once.
            var edges = triangles.SelectMany(t => new[] { (t.v1, t.v2), (t.v2, t.v3), (t.v3, t.v1) }).Select(e => e.Item1 < e.Item2 ? e : (e.Item2, e.Item1)).Distinct().ToArray();
            return new IcosaHedronShape { Nodes = nodes, Triangles = triangles, Edges = edges };
        }

        /// <summary>
        /// A sheeting of the dome's section on each triangle standing wholly above the plane, its
        /// sides counted in the edge list.
        /// </summary>
        public static Sheeting[] MakeTriangles(this IcosaHedron icosa, PlaneD plane, List<Vector3d> vertices, IcosaHedron.IcosaHedronResult[] triangles, (int, int)[] edges, HashSet<edgeindexs> edgelist, Dome dome)
        {
            // A triangle is kept only if all three vertices have a non-negative distance to the
            // plane.
            var above = triangles.Where(t => new[] { t.v1, t.v2, t.v3 }.All(v => plane.Distance(vertices[v]) >= 0)).ToArray();
            // Sides enter the set once in either order; their framecount stays 0 here.
            foreach (var t in above)
                foreach (var (a, b) in new[] { (t.v1, t.v2), (t.v2, t.v3), (t.v3, t.v1) })
                    if (!edgelist.Contains(new edgeindexs(a, b)))
                        edgelist.Add(new edgeindexs(a, b));
            // Every sheeting uses the dome's current SheetingSection.
            return above.Select(t => new Sheeting(new[] { vertices[t.v1], vertices[t.v2], vertices[t.v3] }, dome.SheetingSection)).ToArray();
        }
    }

    /// <summary>
    /// An unordered pair of vertex indices with a count of frames laid on it.
    /// </summary>
    internal class edgeindexs
    {
        public int start;

        public int end;

        public int framecount;

        public edgeindexs(int Start, int End)
        {
            this.start = Start;
            this.end = End;

            framecount = 0;
        }
        /// <summary>
        /// (a, b) equals (b, a). The XOR hash is symmetric too, so 3 ^ 4 and 4 ^ 3 both give 7 and
        /// land in the same HashSet bucket.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if(((edgeindexs)obj).start== start && ((edgeindexs)obj).end==end)
            {
                return true;
            }

            if (((edgeindexs)obj).start == end && ((edgeindexs)obj).end == start)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return start.GetHashCode() ^ end.GetHashCode();
        }
    }
}
