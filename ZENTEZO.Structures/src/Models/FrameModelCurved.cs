/*
 * Models a curved member as a chain of straight steel pieces laid along its arc. createcurveddata
 * builds the pieces and one FrameModel for each piece. Every geometry query is then answered by
 * asking each piece's model in turn: intersection queries keep the nearest hit, and list queries
 * join the pieces' results in piece order. Most queries read CurvedFrameModels directly, so
 * createcurveddata must have run first; GetShape is the only one here that builds the pieces on
 * demand. Weld edges are cached per tip and dropped whenever the pieces are rebuilt.
 */
using CoreApi.History.Attributies;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Models.ModelGeometry;

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// Sabit olmayan bir eğri
    /// </summary>
    public partial class FrameModelCurved : FrameModel
    {
        /// <summary>
        /// The profile shape from the last build; it is reused only when ProfileData.bool1 is set.
        /// </summary>
        private ModelLineShape lastdata;
        private object lockobject = new object();
        /// <summary>
        /// Weld edges keyed by tip, filled lazily by GetWeldableEdges and set to null on each
        /// rebuild.
        /// </summary>
        private Dictionary<WeldEdgeTip, WeldableEdge[]> weldableedges;

        /// <summary>
        /// Clears cached surfaces on the old segment models and re-points their frames at this
        /// curved model, then rebuilds the straight segment frames from the profile path.
        /// </summary>
        public void createcurveddata()
        {
            Frame[] frames = null;
            var models = CurvedFrameModels;
            foreach (var model in models ?? Array.Empty<FrameModel>())
            {
                // Drops the old piece models' cached planes. Setting boundingsurfaces to null
                // clears both BoundingPlaneAll and BoundingPlane.
                model.rayfarconectionsurfaces = null;
                model.connectionsurfaces = null;
                model.symetrybisects = null;
                model.boundingsurfaces = null;
                // Points each old piece's frame back at this curved member as its structure part.
                model.frame.StructurePart = this;
            }
            // frames is always null here, so the segments are always rebuilt.
            if (frames == null)
            {
                // The cached shape is reused only while ProfileData.bool1 is true and an earlier
                // shape exists.
                var container = (ProfileData.bool1 == false || lastdata == null) ? (GetProfileData()) : lastdata.GetThisShapeObj(ModelPlacement,
                    default,
                    structure);
                container.descripton = name;
                // value1 is taken from the path in world coordinates, while the shape itself sits
                // in the member's own axes.
                container.value1 = CreatePath().PathSpeed;
                lastdata = container;
                var obj = FrameSectionDesign.CreateCurved();
                // Pieces are made as straight steel beams that carry the member's section,
                // material and name.
                obj.CreateSectionDesign(container, FeMesher.SectionMesherSettings.Default, new CreateFrameSection(SectionManipulatorDefinationList.straightsteel as IsteelfDefinition));
                // Splits the arc into ceil(span / MaxSegmentAngle) equal pieces, at least one. For
                // radius 10 and chord 10, half is 5 and α = asin(0.5) = 30°, so the span is 60°;
                // an angle limit of 15° would give 4 pieces and 5 nodes, each shared by
                // neighbouring pieces.
                obj.CreateFrameSections();
                frames = obj.curvesections;
            }
            // Segment frames and their models are swapped in together under the lock, so readers
            // taking the lock see a matching pair.
            lock (lockobject)
            {
                CurvedFrameParts = frames;
                // One new model per piece; its constructor sets the piece's Structure to this
                // member's structure.
                models = new FrameModel[frames.Length];
                for (int i = 0; i < frames.Length; i++)
                {
                    var item = frames[i];
                    models[i] = new FrameModel(item, structure);
                }

                CurvedFrameModels = models;
                // Cached weld edges belong to the old pieces, so they are cleared together with
                // the swap.
                weldableedges = null;
            }
        }

        public Frame[] CurvedFrameParts
        {
            get;
            set;
        }
        public FrameModel[] CurvedFrameModels
        {
            get;
            set;
        }

        /// <summary>
        /// Every straight piece's bounding planes, piece after piece.
        /// </summary>
        public override ConnectionSurface[] GetBoundingPlanesAll()
        {
            // Throws if the pieces have not been built, since CurvedFrameModels is read without a
            // null check.
            return CurvedFrameModels.SelectMany(model => model.GetBoundingPlanesAll()).ToArray();
        }

        /// <summary>
        /// Returns the nearest hit over all segments. t starts at float.MaxValue and stays there
        /// when nothing is hit; the result is then null. CurvedFrameModels must already be built.
        /// </summary>
        public override Vector3d? IntersectConnectionSurface(ref RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0f)
        {
            t = float.MaxValue;
            intersectplane = default;
            var models = CurvedFrameModels;
            int count = models.Length;
            Vector3d? result = null;
            for (int i = 0; i < count; i++)
            {
                var item = models[i];
                var res = item.IntersectConnectionSurface(ref ray, out double t2, out ConnectionSurface curjoint, ofset);
                if (res == null) continue;
                // The strict comparison keeps the earlier piece when two pieces report the same t.
                if (t > t2)
                {
                    result = res;
                    t = t2;
                    intersectplane = curjoint;
                }
            }

            return result;

        }

        /// <summary>
        /// Works like IntersectConnectionSurface, but asks each piece for its full connection
        /// planes; t stays float.MaxValue and the result stays null when no piece is hit.
        /// </summary>
        public override Vector3d? IntersectConnectionSurfaceFull(ref RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = float.MaxValue;
            intersectplane = default;
            var models = CurvedFrameModels;
            int count = models.Length;
            Vector3d? result = null;
            for (int i = 0; i < count; i++)
            {
                var item = models[i];
                var res = item.IntersectConnectionSurfaceFull(ref ray, out double t2, out ConnectionSurface curjoint, ofset);
                if (res == null) continue;
                if (t > t2)
                {
                    result = res;
                    t = t2;
                    intersectplane = curjoint;
                }
            }

            return result;

        }

        /// <summary>
        /// Nearest bounding-surface hit over all pieces, with the same offset passed to each piece.
        /// The three bounding queries differ only in the per-piece method they call.
        /// </summary>
        public override Vector3d? IntersectBoundignSurface(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = float.MaxValue;
            conectionsurface = default;
            var models = CurvedFrameModels;
            int count = models.Length;
            Vector3d? result = null;
            for (int i = 0; i < count; i++)
            {
                var item = models[i];
                var res = item.IntersectBoundignSurface(ray, out double t2, BoundingPlaneOfset, out ConnectionSurface curjoint);
                if (res == null) continue;
                if (t > t2)
                {
                    result = res;
                    t = t2;
                    conectionsurface = curjoint;
                }
            }

            return result;
        }

        public override Vector3d? IntersectBoundignSurfaceAll(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = float.MaxValue;
            conectionsurface = default;
            var models = CurvedFrameModels;
            int count = models.Length;
            Vector3d? result = null;
            for (int i = 0; i < count; i++)
            {
                var item = models[i];
                var res = item.IntersectBoundignSurfaceAll(ray, out double t2, BoundingPlaneOfset, out ConnectionSurface curjoint);
                if (res == null) continue;
                if (t > t2)
                {
                    result = res;
                    t = t2;
                    conectionsurface = curjoint;
                }
            }

            return result;
        }

        public override Vector3d? IntersectBoundignSurfaceFar(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = float.MaxValue;
            conectionsurface = default;
            var models = CurvedFrameModels;
            int count = models.Length;
            Vector3d? result = null;
            for (int i = 0; i < count; i++)
            {
                var item = models[i];
                var res = item.IntersectBoundignSurfaceFar(ray, out double t2, BoundingPlaneOfset, out ConnectionSurface curjoint);
                if (res == null) continue;
                if (t > t2)
                {
                    result = res;
                    t = t2;
                    conectionsurface = curjoint;
                }
            }

            return result;
        }

        /// <summary>
        /// Concatenates each segment's planes in segment order.
        /// </summary>
        public override ConnectionSurface[] GetBoundingPlanes()
        {
            // Returns an empty array, not null, when there are no pieces; it needs
            // CurvedFrameModels to be built.
            var models = CurvedFrameModels;
            int count = models.Length;
            ConnectionSurface[] result = Array.Empty<ConnectionSurface>();
            for (int i = 0; i < count; i++)
            {
                var item = models[i].GetBoundingPlanes();
                // The array grows by each piece's count, and the new planes are copied into its
                // tail. For example, pieces with 2 and 3 planes give 5 planes, with the first
                // piece's planes first.
                Array.Resize(ref result, result.Length + item.Length);
                Array.Copy(item, 0, result, result.Length - item.Length, item.Length);
            }
            return result;
        }

        /// <summary>
        /// Rays of every piece in piece order, each built with the same direction flag and
        /// extension length.
        /// </summary>
        public override RayD[] GetModelRays(bool LeftToRight, double extendlenght)
        {
            var models = CurvedFrameModels;
            int count = models.Length;
            RayD[] result = Array.Empty<RayD>();
            for (int i = 0; i < count; i++)
            {
                var item = models[i].GetModelRays(LeftToRight, extendlenght);
                Array.Resize(ref result, result.Length + item.Length);
                Array.Copy(item, 0, result, result.Length - item.Length, item.Length);
            }
            return result;
        }

        public override ConnectionSurface[] GetConectionPlanes()
        {
            var models = CurvedFrameModels;
            int count = models.Length;
            ConnectionSurface[] result = Array.Empty<ConnectionSurface>();
            for (int i = 0; i < count; i++)
            {
                var item = models[i].GetConectionPlanes();
                Array.Resize(ref result, result.Length + item.Length);
                Array.Copy(item, 0, result, result.Length - item.Length, item.Length);
            }
            return result;
        }

        public override ConnectionSurface[] GetConectionPlanesFull()
        {
            var models = CurvedFrameModels;
            int count = models.Length;
            ConnectionSurface[] result = Array.Empty<ConnectionSurface>();
            for (int i = 0; i < count; i++)
            {
                var item = models[i].GetConectionPlanesFull();
                Array.Resize(ref result, result.Length + item.Length);
                Array.Copy(item, 0, result, result.Length - item.Length, item.Length);
            }
            return result;
        }

        /// <summary>
        /// Keeps each segment's inner groups as separate entries instead of merging them.
        /// </summary>
        protected override BoltConnectionSurface[][] GetBoltConectionPlanesInner(bool useroundingcorner)
        {
            // Bolt groups are not merged across pieces. For example, two pieces with 2 groups each
            // give 4 groups, the first piece's groups first.
            var models = CurvedFrameModels;
            int count = models.Length;
            BoltConnectionSurface[][] result = Array.Empty<BoltConnectionSurface[]>();
            for (int i = 0; i < count; i++)
            {
                // Calls each piece's public GetBoltConectionPlanes with the rounding flag rather
                // than the inner method.
                var item = models[i].GetBoltConectionPlanes(useroundingcorner);
                int innercount = item.Length;
                for (int j = 0; j < innercount; j++)
                {
                    int length = result.Length;
                    Array.Resize(ref result, length + 1);
                    var xitems = item[j];
                    result[length] = xitems;
                }
            }
            return result;
        }

        protected override WeldConnectionSurface[] GetWeldConectionPlanesInner()
        {
            var models = CurvedFrameModels;
            int count = models.Length;
            WeldConnectionSurface[] result = Array.Empty<WeldConnectionSurface>();
            for (int i = 0; i < count; i++)
            {
                var item = models[i].GetWeldConectionPlanes();
                Array.Resize(ref result, result.Length + item.Length);
                Array.Copy(item, 0, result, result.Length - item.Length, item.Length);
            }
            return result;
        }

        public override ModelShape GetShape()
        {
            // Builds the segments on first use. Returns null if they still do not exist.
            if (CurvedFrameModels == null) createcurveddata();
            if (CurvedFrameModels == null) return null;
            // The conveyor holds each piece's start plus the last piece's end, so n pieces give n
            // + 1 points. The key points are the arc's start, middle and end, and the alignment is
            // the member's own axes.
            var container = ModelShape.Create(GetProfileData(),
                    GetConveyor(),
                    GetReferences(),
                    GetKeyPoints(),
                    GetProfileAlign());
            // Sets the same description and path value that createcurveddata sets on the profile
            // it builds.
            container.variables.realshape.descripton = name;
            container.variables.realshape.value1 = CreatePath().PathSpeed;
            return container;
        }

        public override WeldableEdge[] GetWeldableEdges(WeldEdgeTip tip)
        {
            // Results are cached per tip on first call and cleared when the segments are rebuilt.
            weldableedges ??= new Dictionary<WeldEdgeTip, WeldableEdge[]>();
            // A cached array is returned as it is, so every caller for the same tip receives the
            // same array instance.
            if (weldableedges.TryGetValue(tip, out WeldableEdge[] value1)) return value1;
            Frame[] parts = CurvedFrameParts;
            int count = parts.Length;
            List<WeldableEdge> result = new List<WeldableEdge>();
            for (int i = 0; i < count; i++)
            {
                Frame item = parts[i];
                // Only WeldEdgeTip.Start selects start edges; any other tip value collects the end
                // edges of every piece.
                if (tip == WeldEdgeTip.Start)
                {
                    result.AddRange(item.frame.GetWeldableEdgeStartTipSection());
                }
                else
                {
                    result.AddRange(item.frame.GetWeldableEdgeEndTipSection());
                }
            }
            WeldableEdge[] value = result.ToArray();
            // The results are stored per tip, so later calls for this tip skip the loop until the
            // next rebuild clears the cache.
            weldableedges.Add(tip, value);
            return value;
        }
    }
}
