using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Properties;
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



        /// <summary>
        /// Corner radii, all starting at 0.5.
        /// </summary>
        internal float radius1 = 0.5f;
        internal float radius2 = 0.5f;
        internal float radius3 = 0.5f;
        internal float radius4 = 0.5f;

        protected bool iscreatesheeting = true;
        protected SectionSelector topsection;
        protected SectionSelector bottomsection;
        protected SectionSelector diagonalsection;
        private SpaceTrussDock verticaldock = new SpaceTrussDock();
        /// <summary>
        /// Every Alpha value starts at two thirds.
        /// </summary>
        private SpaceTrussShape shape = new SpaceTrussShape()
        {
            Alpha1 = 2f / 3f,
            Alpha2 = 2f / 3f,
            Alpha3 = 2f / 3f,
            Alpha4 = 2f / 3f,
        };

        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheetings";
        public SpaceTruss() { }
        public override string MenuGroupType => null;
        internal override void CreateSampleElement()
        {
            // Sample is a single 5 by 5 square at the origin in the XY plane; z is not used in the
            // corners.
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
            // The sheeting is created and registered in the schema before the truss layout is
            // built; the layout reads the same surfaces.
            var sheetquad = new SheetingQuadratic(regions);
            qr = sheetquad.CreateSheeting(SheetingKey);
            base.AddFrameSheeting(SheetingKey, qr);
            Schema.StructElements.Add(qr.Sheeting);
            // Face colour is scaled to 90 percent per channel, for example 210 * 0.9 = 189, with
            // the last argument 50.
            qr.Sheeting.ChangeFaceColorEventHandler(210*.9, 250*.9, 219*.9, 50);
            
            // Points are collected from every edge of every surface and de-duplicated, so a corner
            // shared by adjacent surfaces gets exactly one index. This relies on Vector3d
            // equality; corners that differ only by rounding become separate points.
            var points = sheetquad.Surfaces.Values.SelectMany(t => t.SideEdges).SelectMany(t => t.ConnectedPoints).Distinct().ToArray();
            // Maps each distinct point to its position in the points array, which is also the
            // index stored in the dock's edges. A duplicate key cannot occur here because the
            // array is already distinct.
            var indexMap = new Dictionary<Vector3d, int>();
            for (int i = 0; i < points.Length; i++)
            {
                indexMap.Add(points[i], i);
            }
            verticaldock.Points = points;
            // Edges shared by neighbouring surfaces are added once, so an interior edge does not
            // appear twice in the dock.
            foreach(var e in sheetquad.Surfaces.Values.SelectMany(t=>t.SideEdges).Distinct())
            {
                var vertex1Index = indexMap[e.P1];
                var vertex2Index = indexMap[e.P2];
                verticaldock.Edges.Add(new SpaceTrussEdge(vertex1Index, vertex2Index));
            }
            // Faces must be built after all edges exist, because each face looks its edges up in
            // the dock rather than creating new ones.
            foreach(var reg in sheetquad.Surfaces.Values)
            {
                var face = new TrussFace();
                foreach(var e in reg.SideEdges)
                {
                    // Takes the first match only; an edge missing from the dock would throw here,
                    // so this must stay consistent with the edge loop above.
                    face.Edges.Add(verticaldock.FindEdge(indexMap[e.P1], indexMap[e.P2])[0]);

                }
                verticaldock.Faces.Add(face);
            }
        }

        public void CreateTruss(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // The last two corners are swapped when building the surface, so callers pass p3 and
            // p4 in the opposite order to Surface4Edge.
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

        protected override void UpdateStructureGroupsInner()
        {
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
        /// Corner heights, all starting at 5.
        /// </summary>
        internal float h1 = 5;
        internal float h2 = 5;
        internal float h3 = 5;
        internal float h4 = 5;


       
        SteelBeam CreateLine(Vector3d a, Vector3d b, GeometricSection c)
        {
            return null;
        }

        public override void Move(CopyData data)
        {
           
        }

      

        /// <summary>
        /// Returns a new MoveInfo on every read.
        /// </summary>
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

            // Only the top section is null-checked; bottom and diagonal are cloned together with
            // it.
            if (this.topsection != null)
            {
                g.topsection = this.topsection.Clone() as SectionSelector;
                g.bottomsection = this.bottomsection.Clone() as SectionSelector;
                g.diagonalsection = this.diagonalsection.Clone() as SectionSelector;
            }
            // Reads this.shape without the null check used above.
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
            g.verticaldock.Points = g.verticaldock.Points.Select(data.TransformVector).ToArray();
            (g.radius1, g.radius2, g.radius3, g.radius4, g.h1, g.h2, g.h3, g.h4) = (radius1, radius2, radius3, radius4, h1, h2, h3, h4);
            (g.iscreatesheeting, g.qr) = (iscreatesheeting, qr);
            data.SetNewGroup(g);
            return g;
        }

        /// <summary>
        /// Same as CreateCopy but without the schema or the surface list, so the copy holds
        /// settings only.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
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
