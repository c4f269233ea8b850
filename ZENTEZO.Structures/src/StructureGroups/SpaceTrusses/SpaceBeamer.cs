/*
 * Builds a space truss of steel beams over one or more four-edged surface regions. CreateTruss
 * stores the regions and calls Update. UpdateStructureGroupsInner asks each region for its
 * triangulated compute data, reads every triangles entry as a pair of node indices, and makes one
 * SteelBeam per pair not yet seen in that region, filing the beams under FrameKey. The beam
 * section comes from the shared section selector, and copies get their own selector through Clone.
 * SpaceShapeBase holds the Regions array and exposes the regions' edges and shapes.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using SectionDesigner;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public partial class SpaceBeamer : SpaceShapeBase
    {
        public override string MenuGroupType => TreeElementOrder.Trusses;
        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheetings";

        #region Constructors

        public SpaceBeamer():base()
        {
        }

        public SpaceBeamer(params Surface4Edge[] regions):base()
        {
            Regions = regions;
        }

      

        #endregion


        internal override void CreateSampleElement()
        {
            // The sample is a 3000 by 3000 square in the XY plane at the origin. Its corners are
            // given as (0,0), (0,3000), (3000,0) and then the far corner (3000,3000).
            this.CreateTruss(new Vector3d(), new Vector3d(0, 3000, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 3000, 0)); 
        }

        #region Methods

        #region CreateTruss
        public void CreateTruss(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            CNC.Lofts.Surface4PointLoft loft = new CNC.Lofts.Surface4PointLoft(p1, p2, p3, p4, null);

            // The loft is passed through the params overload as the truss's single region.
            CreateTruss(loft);
        }

        public void CreateTruss(params Surface4Edge[] regions)
        {
            // Any earlier regions are replaced as a whole before Update runs.
            Regions = regions;
            this.Update();
        }
        #endregion

        /// <summary>
        /// Walks every region's triangulation and creates one beam per distinct index pair. Regions
        /// that return no compute data are skipped.
        /// </summary>
        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            // Each region is viewed as a SurfaceBase so that GetComputeData can be called on it.
            var Surface= Regions.Select(p => p as SurfaceBase).ToArray();


            // The cast throws when the selected design is not a Section. A null Section property
            // leaves sec null, and CreateBeam's own null check handles it.
            Section sec = (Section)Section?.SectionDesign;

            // The centroid is worked out once on the shared section, before any beam of any region
            // is made.
            sec?.CalculateCentroid();

            for (int i = 0; i < Surface.Length; i++)
            {
                ComputeData result = Surface[i].GetComputeData();


                if (result == null)
                {
                    continue;
                }

                var uvnodes = result.UVNodes;
                var nodes = result.Nodes;
                var triangles = result.Triangles;

                // The set is new for each region, so duplicate pairs are dropped only within a
                // region. A node pair that two regions both produce gives two beams.
                HashSet<Edge> edge_list= new HashSet<Edge>(new Edge.IEqualtyEdge());
                List<Tuple<double, double, Vector2d, IFiniteElement>> ls = new List<Tuple<double, double, Vector2d, IFiniteElement>>();


                for (int j = 0; j < triangles.Count(); j++)
                {
                    // Each entry is read as a pair of node indices (X, Y), and not as three
                    // triangle corners.
                    Vector2d item = triangles[j];

                    // The X and Y values are truncated to ints. They index nodes and uvnodes in
                    // parallel, so both arrays must list the same nodes in the same order.
                    var basestartnode = nodes[(int)item.X];
                    var basestopnode = nodes[(int)item.Y];

                    var startkeynode = uvnodes[(int)item.X];
                    var stopkeynode = uvnodes[(int)item.Y];

                    // The edge comparer decides whether a reversed pair counts as the same edge,
                    // and so whether one beam or two are made.
                    Edge edge = new Edge((int)item.X,(int)item.Y);

                    if (edge_list.Contains(edge))
                    {
                        continue;
                    }
                    else
                    {
                        edge_list.Add(edge);
                    }

                    SteelBeam beam = CreateBeam(basestartnode, basestopnode);
                    // Only the beam (Item4) is passed on to the element list. The U values of both
                    // ends and the index pair travel alongside it in the tuple.
                    ls.Add(new Tuple<double, double, Vector2d, IFiniteElement>(startkeynode.X, stopkeynode.X,item, beam));
                }
                // Beams are added once per region, and every region uses the same FrameKey.
                ElementList.AddElements(ls.Select(t => (StructureElement)t.Item4).ToArray(), FrameKey);

            }

        }

        private void UpdateElements()
        {
        }

        private SteelBeam CreateBeam(Vector3d a, Vector3d b)
        {
            SteelBeam beam = new SteelBeam { Material = DefaultMaterials.defaultsteelmaterial };

            if (Section != null)
            {
                // The section design is cast to GeometricSection. When Section is null, the beam
                // is left without a section.
                beam.Section = (GeometricSection)Section.SectionDesign;
            }

            // Each end is wrapped as a Structure3DPoint and turned into the beam's point through
            // CreateGlobalPointInside.
            beam.Start = beam.CreateGlobalPointInside(new Structures.Structure3DPoint(a,false));
            beam.End = beam.CreateGlobalPointInside(new Structures.Structure3DPoint(b, false));

            return beam;
        }

        #endregion


        #region Properties

        public GeometricSection Section
        {
            get {
              // The selector starts with the project's default hollow section.
              return  sectionselector.Section;
            }
            set {
                sectionselector.Section = value;
            }
        }

        public ZENTEZO.Structures.StructureElements.Frames.Frame[] Frames
        {
            get
            {
                // The array is rebuilt from allelements on every read, so it is a snapshot and is
                // not live.
                var result = allelements.OfType<ZENTEZO.Structures.StructureElements.Frames.Frame>().ToArray();

                if (result is ZENTEZO.Structures.StructureElements.Frames.Frame[] results)
                {
                    return results;
                }

                return new Structures.StructureElements.Frames.Frame[0];
            }
        }


        public Sheeting[] Sheetings
        {
            get
            {
                // Like Frames, this filters allelements by type on every read.
                var result = allelements.OfType<ZENTEZO.Structures.StructureElements.Sheetings.Sheeting>().ToArray();

                if (result is ZENTEZO.Structures.StructureElements.Sheetings.Sheeting[] results)
                {
                    return results;
                }

                return new ZENTEZO.Structures.StructureElements.Sheetings.Sheeting[0];
            }
        }


        #endregion


        #region Copies / Move


        public override void Move(CopyData data)
        {
        }

        /// <summary>
        /// The beamer with this one's section on copies of its regions moved by the copy; the
        /// copier fills it with the copies of its members.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            // CreateCopyProperties shares this beamer's Regions array. The next line replaces it
            // with region copies, so moving points does not move the original regions.
            var g = (SpaceBeamer)CreateCopyProperties();
            g.Regions = Array.ConvertAll(Regions, r => (Surface4Edge)r.CreateCopy());
            foreach (var region in g.Regions)
            {
                // Every edge point of each copied region is moved by the copy transform first.
                // CreateCurves then rebuilds the region's curves from the moved points.
                foreach (var point in region.GetEdges().SelectMany(e => e.GetEdgePoints()))
                    point.pos = data.TransformVector(point.pos);
                region.CreateCurves();
            }
            // The copy is registered as the new group, so the copier can fill it with the copies
            // of the members.
            data.SetNewGroup(g);
            return g;
        }

        public override StructureGroup CreateCopyProperties()
        {
            return new SpaceBeamer()
            {
                sectionselector = (FrameSections.SectionSelector)sectionselector.Clone(),
                Regions = Regions,
            };
        }
        #endregion

        #region MoveInfo

        public override MoveInfo MoveInfo => base.MoveInfo;
        #endregion
    }

    public abstract partial class SpaceShapeBase : StructureGroup, IcontainShapes
    {
        /// <summary>
        /// Starting from an empty array lets getedges return no edges before any region is set.
        /// </summary>
        public  Surface4Edge[] Regions=new Surface4Edge[0];

        #region IcontainShapes
        public EdgeBase[] getedges()
        {
            // The edges of all regions are flattened into one array, in region order.
            return Regions.SelectMany(p => p.GetEdges()).ToArray();
        }

        public void calculateboundinfo()
        {
        }

        public ShapeBase[] GetShapes()
        {
            // Only the first region is returned, and an empty Regions array throws here.
            return new ShapeBase[1] { Regions[0] };
        }
        #endregion

        #region Constructor
        protected SpaceShapeBase()
        {
            
        }
        #endregion

        
    }


}
