/*
 * Builds a space truss over quadrilateral surfaces: a sheeting on the surfaces, steel bottom and
 * top chords, and diagonals. CreateTruss makes the sheeting from the regions and registers it. It
 * then fills the dock with indexed points, edges and faces taken from the sheeting surfaces' side
 * edges, stores the regions in the shape and asks for an update. The update lays the beams from
 * the shape surfaces, the section selectors and the corner heights H1 to H4. The copy methods
 * clone the shape, the sections and the dock. CreateCopy also moves the dock points and carries
 * over the heights, radii and sheeting.
 */
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.Shapes;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Graphics;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Documents;
using ZENTEZO.Structures;
using System.Windows;
using ZENTEZO.FiniteElements;
using SectionDesigner;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;


namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public partial class SpaceTruss : SpaceShapeBase
    {
        SheetingSection qr;
        public Sheeting basesheting;



        internal float radius1 = 0.5f;
        internal float radius2 = 0.5f;
        internal float radius3 = 0.5f;
        internal float radius4 = 0.5f;

        protected bool iscreatesheeting = true;
        /// <summary>
        /// Field initialisers read the project's first default rectangular shape, so a project
        /// instance must exist before a SpaceTruss is constructed; all three selectors start from
        /// that same shape.
        /// </summary>
        protected SectionSelector topsection = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        protected SectionSelector bottomsection = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        protected SectionSelector diagonalsection = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        private SpaceTrussDock verticaldock = new SpaceTrussDock();
        /// <summary>
        /// Each Alpha starts at two thirds.
        /// </summary>
        private SpaceTrussShape shape = new SpaceTrussShape()
        {
            Alpha1 = 2f / 3f,
            Alpha2 = 2f / 3f,
            Alpha3 = 2f / 3f,
            Alpha4 = 2f / 3f,
        };

        /// <summary>
        /// These keys are static, so every instance files its frames and sheetings under the same
        /// names.
        /// </summary>
        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheetings";
        public SpaceTruss() { }
        public override string MenuGroupType => null;
        internal override void CreateSampleElement()
        {
            // Sample is a 5 by 5 square in the XY plane, with corners (0,0,0), (5,0,0), (5,5,0)
            // and (0,5,0); the z vector only enters with a zero factor.
            var x = new Vector3d(5, 0, 0);
            var y = new Vector3d(0, 5, 0);
            var z = new Vector3d(0, 0, 5);
            CreateTruss(new Surface4Edge(0 * x + 0 * y + 0 * z, 1 * x + 0 * y, 1 * x + 1 * y, 0 * x + 1 * y));
        }
        public SpaceTruss(params Surface4Edge[] regions)
        {
            CreateTruss(regions);
        }

        public SheetingSection SheetingSection
        {
            get { return qr; }
            set
            {
                qr = value;
            }
        }
        public void CreateTruss(params Surface4Edge[] regions)
        {
            // The sheeting is built first and added both as the group's sheeting under SheetingKey
            // and to the schema's element list.
            var sheetquad = new SheetingQuadratic(regions);
            qr = sheetquad.CreateSheeting(SheetingKey);
            base.AddFrameSheeting(SheetingKey, qr);
            Schema.StructElements.Add(qr.Sheeting);
            qr.Sheeting.ChangeFaceColorEventHandler(210*.9, 250*.9, 219*.9, 50);
            
            // Distinct keeps one entry per point, so each point gets a single index and
            // Dictionary.Add does not meet a duplicate key.
            var points = sheetquad.Surfaces.Values.SelectMany(t => t.SideEdges).SelectMany(t => t.ConnectedPoints).Distinct().ToArray();
            var indexMap = new Dictionary<Vector3d, int>();
            for (int i = 0; i < points.Length; i++)
            {
                indexMap.Add(points[i], i);
            }
            verticaldock.Points = points;
            foreach(var e in sheetquad.Surfaces.Values.SelectMany(t=>t.SideEdges).Distinct())
            {
                // Each edge end must be present in indexMap, or the lookup throws
                // KeyNotFoundException.
                var vertex1Index = indexMap[e.P1];
                var vertex2Index = indexMap[e.P2];
                verticaldock.Edges.Add(new SpaceTrussEdge(vertex1Index, vertex2Index));
            }
            foreach(var reg in sheetquad.Surfaces.Values)
            {
                var face = new TrussFace();
                foreach(var e in reg.SideEdges)
                {
                    // Each face collects the first dock edge that FindEdge returns for each side
                    // edge, in side-edge order.
                    face.Edges.Add(verticaldock.FindEdge(indexMap[e.P1], indexMap[e.P2])[0]);

                }
                verticaldock.Faces.Add(face);
            }
            // The shape takes the regions as passed, not the sheeting's surfaces, and
            // UpdateStructureGroups then lays the beams from them.
            shape.Surfaces = regions.ToList();
            UpdateStructureGroups();
        }

        public void CreateTruss(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // The corners are passed on as p1, p2, p4, p3, so p3 and p4 change places in the
            // region.
            var body = new Surface4Edge(p1, p2, p4, p3);

            CreateTruss(body);
        }




        public float Radius1
        {
            get { return radius1; }
            set { radius1 = value; }
        }
        public float Radius2
        {
            get { return radius2; }
            set { radius2 = value; }
        }
        public float Radius3
        {
            get { return radius3; }
            set { radius3 = value; }
        }
        public float Radius4
        {
            get { return radius4; }
            set { radius4 = value; }
        }

        /// <summary>
        /// Lays the truss on each surface's grid (its U division, one cell if none): the bottom
        /// chords along the grid lines, a top node over each cell's centre, the height blended from
        /// the corner heights H1..H4 (at the surface's corners 1..4) along the cell's normal, the
        /// top chords joining neighbouring cells' top nodes and four diagonals from each top node
        /// down to its cell's corners.
        /// </summary>
        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            // The sheeting is added again on every rebuild while sheeting creation is on and one
            // exists.
            if (iscreatesheeting && qr != null)
                AddFrameSheeting(SheetingKey, qr);
            var frames = new List<StructureElement>();
            var laid = new HashSet<(Vector3d, Vector3d)>();
            void Add(Vector3d a, Vector3d b, SectionSelector selector)
            {
                // Both directions are recorded, so a segment already laid either way is skipped,
                // such as an edge shared by two cells. A zero-length segment (a equals b) fails
                // the second Add and is never laid. A null selector gives a null section.
                if (laid.Add((a, b)) && laid.Add((b, a)))
                    frames.Add(CreateLine(a, b, selector?.Section));
            }
            foreach (var region in shape.Surfaces)
            {
                var c = region.GetSortedEdges().Select(e => e.GetStartPoint().pos).ToArray();
                // Without a U split the grid is a single cell: g[0,0]=c0, g[1,0]=c1, g[1,1]=c2,
                // g[0,1]=c3. The first index runs along u and the second along v.
                var g = region.SplitU.N > 0 ? region.CreateMeshPoints() : new[,] { { c[0], c[3] }, { c[1], c[2] } };
                int nu = g.GetLength(0) - 1, nv = g.GetLength(1) - 1;
                var top = new Vector3d[nu, nv];
                for (int i = 0; i < nu; i++)
                    for (int j = 0; j < nv; j++)
                    {
                        // The blend weights sum to one, so equal corner heights give that height.
                        // Example with nu=2, nv=1: cell i=0 has u=0.25 and v=0.5, giving h =
                        // 0.375·h1 + 0.125·h2 + 0.125·h3 + 0.375·h4.
                        double u = (i + 0.5) / nu, v = (j + 0.5) / nv;
                        double h = (1 - u) * (1 - v) * h1 + u * (1 - v) * h2 + u * v * h3 + (1 - u) * v * h4;
                        // The normal is the cross product of the cell's two diagonals, so which
                        // side the top node lies on follows the grid's winding.
                        var normal = (g[i + 1, j + 1] - g[i, j]).Cross(g[i, j + 1] - g[i + 1, j]).Normalize();
                        top[i, j] = 0.25 * (g[i, j] + g[i + 1, j] + g[i + 1, j + 1] + g[i, j + 1]) + h * normal;
                    }
                // Loops run to nu and nv inclusive so the last grid lines are reached, and the
                // guards stop steps off the grid. A single cell gives four bottom chords, no top
                // chords and four diagonals.
                for (int i = 0; i <= nu; i++)
                    for (int j = 0; j <= nv; j++)
                    {
                        if (i < nu) Add(g[i, j], g[i + 1, j], bottomsection);
                        if (j < nv) Add(g[i, j], g[i, j + 1], bottomsection);
                    }
                for (int i = 0; i < nu; i++)
                    for (int j = 0; j < nv; j++)
                    {
                        // Top chords only join neighbouring cells, so a row or column of one cell
                        // has no top chord in that direction.
                        if (i + 1 < nu) Add(top[i, j], top[i + 1, j], topsection);
                        if (j + 1 < nv) Add(top[i, j], top[i, j + 1], topsection);
                        foreach (var corner in new[] { g[i, j], g[i + 1, j], g[i + 1, j + 1], g[i, j + 1] })
                            Add(corner, top[i, j], diagonalsection);
                    }
            }
            // All beams from every surface are added in one call under FrameKey.
            ElementList.AddElements(frames.ToArray(), FrameKey);
        }

        public bool IscreateSheeting
        {
            get
            {

                return iscreatesheeting;


            }
            set
            {
                iscreatesheeting = value;

            }
        }

        public SectionSelector TopSection
        {
            // Changing a selector does not rebuild the beams here; the new section is read at the
            // next UpdateStructureGroupsInner.
            get { return topsection; }
            set
            {
                topsection = value;
            }
        }
        public SectionSelector BottomSection
        {
            get { return bottomsection; }
            set
            {
                bottomsection = value;
            }
        }
        public SectionSelector DiagonalSection
        {
            get { return diagonalsection; }
            set
            {
                diagonalsection = value;
            }
        }
        public SpaceTrussDock VerticalDock
        {
            get { return verticaldock; }
            set
            {
                verticaldock = value;
            }
        }

        public SpaceTrussShape Shape
        {
            get { return shape; }
            set
            {
                shape = value;
            }
        }

        public Frame[] Frames
        {
            // Reads what was filed under FrameKey by UpdateStructureGroupsInner; Sheetings reads
            // the SheetingKey entry that CreateTruss and the update add.
            get { return GetFrames(FrameKey); }
        }
        public Sheeting[] Sheetings
        {
            get { return GetSheetings(SheetingKey); }
        }



        public float H1
        {
            get { return h1; }
            set { h1 = value; }
        }
        public float H2
        {
            get { return h2; }
            set { h2 = value; }
        }
        public float H3
        {
            get { return h3; }
            set { h3 = value; }
        }
        public float H4
        {
            get { return h4; }
            set { h4 = value; }
        }
        /// <summary>
        /// Corner heights start at 5, so by default every top node sits 5 units off its cell
        /// centre.
        /// </summary>
        internal float h1 = 5;
        internal float h2 = 5;
        internal float h3 = 5;
        internal float h4 = 5;


       
        SteelBeam CreateLine(Vector3d a, Vector3d b, GeometricSection c)
        {
            // Every beam uses the default steel material; the section is null when its selector is
            // null.
            return new SteelBeam(a, b, c, DefaultMaterials.defaultsteelmaterial);
        }

        public override void Move(CopyData data)
        {
           
        }

      

        public override MoveInfo MoveInfo => new MoveInfo(true, false);

        /// <summary>
        /// Copies the schema, shape, sections and dock. The shape's surfaces are rebuilt from item
        /// clones after the shape itself is cloned. The copy's dock corners are moved by the copy,
        /// and the corner radii and heights are copied too.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            SpaceTruss g = new SpaceTruss()
            {
                Schema = data.CreateSchemaCopy(Schema),
            };
            if (this.shape != null)
            {
                g.shape = this.shape.Clone();
            }

            if (this.topsection != null)
            {
                g.topsection = this.topsection.Clone() as SectionSelector;
                // Bottom and diagonal selectors are cloned under the topsection check, so they
                // must be non-null whenever topsection is.
                g.bottomsection = this.bottomsection.Clone() as SectionSelector;
                g.diagonalsection = this.diagonalsection.Clone() as SectionSelector;
            }
            if (this.shape.Surfaces != null && this.shape.Surfaces.Count > 0)
            {
                g.shape.Surfaces = new List<Surface4Edge>();
                foreach (var item in this.shape.Surfaces)
                {
                    Surface4Edge claddingQuadratic = item.Clone();
                    g.shape.Surfaces.Add(claddingQuadratic);
                }
            }
            g.verticaldock = this.verticaldock.Clone();
            // Only the dock points go through TransformVector here; the shape surfaces cloned
            // above are added without a transform.
            g.verticaldock.Points = g.verticaldock.Points.Select(data.TransformVector).ToArray();
            (g.radius1, g.radius2, g.radius3, g.radius4, g.h1, g.h2, g.h3, g.h4) = (radius1, radius2, radius3, radius4, h1, h2, h3, h4);
            (g.iscreatesheeting, g.qr) = (iscreatesheeting, qr);
            data.SetNewGroup(g);
            return g;
        }

        public override StructureGroup CreateCopyProperties()
        {
            // Unlike CreateCopy, no schema, heights, radii or sheeting are copied and the dock is
            // not transformed, so these keep the defaults of a new instance.
            SpaceTruss g = new();
            if (this.shape != null)
            {
                g.shape = this.shape.Clone();
            }

            if (this.topsection != null)
            {
                g.topsection = this.topsection.Clone() as SectionSelector;
                g.bottomsection = this.bottomsection.Clone() as SectionSelector;
                g.diagonalsection = this.diagonalsection.Clone() as SectionSelector;
            }
            g.verticaldock = this.verticaldock.Clone();
            return g;
        }
       
    }
}
