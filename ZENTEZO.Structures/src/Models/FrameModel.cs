/*
 * Turns one frame member into geometry for modelling and connection design. Member ends are placed
 * from the drawn ends, the end-point cuts and the start and end extents. From those ends come a
 * swept solid with the end cuts taken out, a BRep solid, a line shape and rays along the axis.
 * Section data given in 2D (bounding outlines, reference, bolt-hole and weld points) is lifted to
 * 3D through StartSectionMatrix and EndSectionMatrix, so surfaces run between the start and end
 * sections. Most results are built on first request and cached; the two solid builders also
 * rebuild when their inputs change, and weldable edges are cached per tip under a lock.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Models.ModelGeometry;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using System;
using SectionDesigner.ModelingInfo;
using SectionDesigner;
using ZENTEZO.SolidL;
using System.Numerics;
using Curves = ZENTEZO.Graphics.Curves;

namespace ZENTEZO.Structures.Models
{
    public partial class FrameModel : Model
    {
        #region Ctor
        /// <summary>
        /// Both extents stay zero, so the member ends sit exactly at its cut points
        /// (StartGraphicsPoint and EndGraphicsPoint).
        /// </summary>
        public FrameModel(Frame frame)
        {
            Frame = frame;
        }
        /// <summary>
        /// Applies one extent to both ends: an extent of 50 moves each end 50 outward along the
        /// member axis, making the member 100 longer.
        /// </summary>
        public FrameModel(Frame frame, double extent) : this(frame, extent, extent)
        {

        }
        /// <summary>
        /// Stores both extents. The single-argument constructor leaves them zero.
        /// </summary>
        public FrameModel(Frame frame, double startextent, double endextent)
        {
            Frame = frame;
            startextendofset = startextent;
            endextendofset = endextent;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The member that the methods here read: its drawn ends, axis direction, cuts, section
        /// data, nodes and rounding flag.
        /// </summary>
        public Frame Frame
        {
            get;
            set;
        }
        #endregion



        #region InfoCreation
        /// <summary>
        /// Distance the start is pushed back along the member axis past its cut point; a negative
        /// value pulls it inward instead.
        /// </summary>
        private double startextendofset;
        /// <summary>
        /// Distance the end is pushed forward along the member axis past its cut point; a negative
        /// value pulls it inward.
        /// </summary>
        private double endextendofset;

        public double StartExtendOfset => startextendofset;
        public double EndExtendOfset => endextendofset;

        #endregion


        #region Solid
        /// <summary>
        /// Inputs of the last solid build, compared by getsolidframe to decide whether the cached
        /// Solidframe still matches.
        /// </summary>
        private ModelSolidOption lastoption;
        private double lastsectionboundofset;
        private double laststartextent;
        private double lastendextend;
        /// <summary>
        /// The solid built for the option (getsolidframe).
        /// </summary>
        public override Solid getsolid(ModelSolidOption option)
        {
            // No bound offset is passed, so the cache compares against 0 for it.
            return getsolidframe(option);
        }
        /// <summary>
        /// Rebuilds when nothing has been built yet, or when the option, the bound offset or either
        /// end extent has changed since the last build. Otherwise the cached solid is returned.
        /// </summary>
        public Solid getsolidframe(ModelSolidOption option, double sectionboundofset = 0)
        {
            if (this.Solidframe == null || option != lastoption || sectionboundofset != lastsectionboundofset || laststartextent != startextendofset || lastendextend != endextendofset)
            {
                // The snapshot below is written only after createsolid returns, so if the build
                // throws, the old snapshot stays and the next call tries again.
                this.Solidframe = createsolid(option, sectionboundofset);
                lastoption = option;
                lastsectionboundofset = sectionboundofset;
                laststartextent = startextendofset;
                lastendextend = endextendofset;
            }
            return this.Solidframe;
        }


        /// <summary>
        /// With the frame's end cuts on (isuseframeendcut), the solids of the frame's cuts are
        /// taken out of the sweep: a solid cut's cut solids, another cut's solids (a plane end
        /// cut's half space beyond its plane).
        /// </summary>
        private Solid createsolid(ModelSolidOption option, double sectionboundofset = 0)
        {
            // The uncut sweep; with isuseframeendcut off it is returned unchanged.
            var solid = getsolid_düz(option);
            // Each cutter splits the running result in turn, so the splits follow the order of
            // Frame.Cuts and, inside one cut, the order of its solids.
            if (option.isuseframeendcut)
                foreach (var cut in Frame.Cuts)
                    foreach (var cutter in cut is CutSolid solidcut ? solidcut.GetCutSolid(option) : cut.ToTechSolids())
                        solid = solid.SplitSolid(cutter);
            return solid;
        }

        private Solid getsolidarc(RegionData[] datas, ModelSolidOption option)
        {
            return null;
        }
        /// <summary>
        /// Sweeps the member's section along its axis from the extended start point to the
        /// extended end point.
        /// </summary>
        private Solid getsolid_düz(ModelSolidOption option)
        {
            // The sweep gets the extended start point and the distance to the extended end point;
            // with the points traced at GetStartGraphicPoint and GetEndGraphicPoint that length is
            // 985 - 5 = 980.
            var start = GetStartGraphicPoint();
            return Frame.CreateSectionSolid(start, start.DistanceTo(GetEndGraphicPoint()));
        }
        #endregion

        #region Info

        /// <summary>
        /// The member's ends after its start and end point cuts (StartPointCut, EndPointCut: the
        /// frame end offsets of its editor); a negative cut lengthens the member.
        /// </summary>
        Vector3d StartGraphicsPoint => Frame.DrawStart + Frame.DirectionX.Normalize() * Frame.StartPointCut;
        Vector3d EndGraphicsPoint => Frame.DrawEnd - Frame.DirectionX.Normalize() * Frame.EndPointCut;

        /// <summary>
        /// Example: DrawStart (0,0,0), DirectionX (2,0,0) normalised to (1,0,0), StartPointCut 10
        /// and startextendofset 5 give StartGraphicsPoint (10,0,0) and a result of (5,0,0).
        /// </summary>
        internal Vector3d GetStartGraphicPoint()
        {
            return StartGraphicsPoint - Frame.DirectionX.Normalize() * startextendofset;
        }
        /// <summary>
        /// Example: DrawEnd (1000,0,0) on the same axis, EndPointCut 20 and endextendofset 5 give
        /// EndGraphicsPoint (980,0,0) and a result of (985,0,0).
        /// </summary>
        internal Vector3d GetEndGraphicPoint()
        {
            return EndGraphicsPoint + Frame.DirectionX.Normalize() * endextendofset;
        }

        #endregion


        /// <summary>
        /// Cache slot of getbrepsolidframe; the public setter can also replace it, and getsolidBrep
        /// returns whatever it holds.
        /// </summary>
        public SolidBrep BRepSolidframe { get; set; }
        public override ModelShape GetShape()
        {
            // Built on the first call and returned as is while lastmodelshape is non-null, so the
            // line keeps the end points the extents gave at that moment.
            if (this.lastmodelshape == null)
            {
                lastmodelshape = new ModelLineShape(GetStartGraphicPoint(), GetEndGraphicPoint());
                // Both address tuples are registered as available, then the second one, with the
                // member id, is selected.
                lastmodelshape.SettedAdresses.Add((ModelShapeAddres.StructureAddres, ModelShapeAddres.MemberAddres, ModelShapeAddres.ElementAddres));
                lastmodelshape.SettedAdresses.Add((ModelShapeAddres.StructureAddres, ModelShapeAddres.MemberAddres, ModelShapeAddres.ElementAddresWithMemberId));
                lastmodelshape.SetAddres(ModelShapeAddres.StructureAddres, ModelShapeAddres.MemberAddres, ModelShapeAddres.ElementAddresWithMemberId);
            }
            return this.lastmodelshape;
        }
        public override RayD[] GetModelRays(bool LeftToRight, double extendlenght)
        {
            ZENTEZO.Graphics.Vector3d startpoint, Startdier, endpoint;
            // LeftToRight starts the ray at the start node heading along the UcsOrtToYAxis X axis;
            // otherwise it starts at the end node heading the opposite way. Points and direction
            // are moved to world coordinates by GlobalMatrix.
            if (LeftToRight)
            {
                startpoint = this.StartNode.Location.ToVector3d().TransformToWorld(this.GlobalMatrix);
                Startdier = this.UcsOrtToYAxis.XAxis.TransformToWorld(this.GlobalMatrix);
                endpoint = this.EndNode.Location.ToVector3d().TransformToWorld(this.GlobalMatrix);
            }
            else
            {
                startpoint = Frame.EndNode.Location.ToVector3d().TransformToWorld(GlobalMatrix);
                Startdier = this.UcsOrtToYAxis.XAxis.TransformToWorld(this.GlobalMatrix) * -1;
                endpoint = Frame.StartNode.Location.ToVector3d().TransformToWorld(this.GlobalMatrix);
            }

            // The ray reaches past the far node by extendlenght; e.g. a Length of 980 and
            // extendlenght 100 give 1080, stored as float.
            var ray = new RayD(startpoint, Startdier, (float)(extendlenght + Length));
            return new RayD[1] { ray };
        }
        public override RayD[] GetModelRays(NodeSt Node, bool startnode, double extendlenght)
        {
            // A null node is rejected before the end check, with the same message as a node that
            // matches neither end.
            if (Node == null)
            {
                throw new System.Exception("verilen uzuvun başlangıç veya bitiş düğümleriyle kesişmiyor lütfen doğru uzuv geçin");
            }
            ZENTEZO.Graphics.Vector3d startpoint, Startdier, endpoint;
            // The node must be the frame's own node at the requested end: passing the end node
            // with startnode true falls through to the exception.
            if (startnode && Frame.StartNode == Node)
            {
                startpoint = this.StartNode.Location.ToVector3d().TransformToWorld(this.GlobalMatrix);
                Startdier = this.UcsOrtToYAxis.XAxis.TransformToWorld(this.GlobalMatrix);
                endpoint = this.EndNode.Location.ToVector3d().TransformToWorld(this.GlobalMatrix);
            }
            else if (!startnode && Frame.EndNode == Node)
            {
                startpoint = Frame.EndNode.Location.ToVector3d().TransformToWorld(GlobalMatrix);
                Startdier = this.UcsOrtToYAxis.XAxis.TransformToWorld(this.GlobalMatrix) * -1;
                endpoint = Frame.StartNode.Location.ToVector3d().TransformToWorld(this.GlobalMatrix);
            }
            else
            {
                throw new System.Exception("verilen uzuvun başlangıç veya bitiş düğümleriyle kesişmiyor lütfen doğru uzuv geçin");
            }
            // Same ray construction as the LeftToRight overload.
            var ray = new RayD(startpoint, Startdier, (float)(extendlenght + Length));
            return new RayD[1] { ray };
        }

        private ZENTEZO.Structures.Models.ModelGeometry.ModelShape lastmodelshape;
        private ZENTEZO.SolidL.SolidBrep lastbrepsolid;
        /// <summary>
        /// Inputs of the last BRep build, compared by getbrepsolidframe in the same way as the
        /// solid snapshot.
        /// </summary>
        private ModelSolidOption lastoptionbrep;
        private double lastbrepsectionboundofset;
        private double laststartextentbrep;
        private double lastendextendbrep;

        /// <summary>
        /// Does not build: it returns BRepSolidframe as last stored by getbrepsolidframe or the
        /// setter, and null before either.
        /// </summary>
        public override SolidBrep getsolidBrep(ModelSolidOption option)
        {
            return this.BRepSolidframe;
        }
        /// <summary>
        /// Plane through the extended start point with the member's world X axis as its direction;
        /// GetEndPlane differs only in the point.
        /// </summary>
        private PlaneD GetStartPlane()
        {
            var point = GetStartGraphicPoint();
            var dir = UcsOrtToYAxis.XAxis.TransformToWorld(GlobalMatrix);
            return new PlaneD(point, dir);
        }
        private PlaneD GetEndPlane()
        {
            var point = GetEndGraphicPoint();
            var dir = UcsOrtToYAxis.XAxis.TransformToWorld(GlobalMatrix);
            return new PlaneD(point, dir);
        }

        /// <summary>
        /// Returns the first end bounding surface, in array order, whose intersection with the ray
        /// gives a value above zero; null when none does, a zero result included.
        /// </summary>
        public ConnectionSurface IntersectEndBoundignSurface(RayD ray)
        {
            var bounds = this.getendboundingplane();
            foreach (var surface in bounds)
            {
                if (surface.Intersect(ray) > 0)
                    return surface;
            }
            return null;
        }

        #region BoundingPlane
        /// <summary>
        /// End pair picked from BoundingPlaneAll for rounded-corner members, built once by
        /// GetBoundingPlanes.
        /// </summary>
        private ConnectionSurface[] onlyendbound;
        public ConnectionSurface[] BoundingPlaneAll
        {
            get;
            set;
        }

        public override ConnectionSurface[] GetBoundingPlanesAll()
        {
            // CreateBoundingPlanes fills BoundingPlaneAll and BoundingPlane together, so the first
            // call of either getter prepares both.
            if (BoundingPlaneAll == null)
            {
                CreateBoundingPlanes();
            }
            return BoundingPlaneAll;
        }

        private ConnectionSurface[] createendboundplane()
        {
            var bounds = GetBoundingPlanesAll();
            ConnectionSurface[] onlyend = new ConnectionSurface[2];
            // Only a four-surface array is used; for any other count both slots stay null. Slot 3
            // goes first and slot 1 second.
            if (bounds.Length == 4)
            {
                var end1 = bounds[3];
                var end2 = bounds[1];
                onlyend[0] = end1;
                onlyend[1] = end2;
            }
            return onlyend;
        }

        public ConnectionSurface[] BoundingPlane { get; set; }
        public override ConnectionSurface[] GetBoundingPlanes()
        {
            if (BoundingPlane == null)
            {
                CreateBoundingPlanes();
            }
            // With rounded corners the ends come from the full array (slots 3 and 1) instead of
            // BoundingPlane; BoundingPlane is still created first, since createendboundplane reads
            // the full array filled by the same call.
            if (Frame.RoundingCorner)
            {
                if (onlyendbound == null)
                    onlyendbound = createendboundplane();
                return onlyendbound;
            }
            else
                return BoundingPlane;
        }


        private void CreateBoundingPlanes()
        {
            // Outline points of the start and end bounding sections, in 2D section coordinates.
            StartBoundingP2D = BoundingSectionModel.StartSection.GraphicsPoints;
            EndBoundingP2D = BoundingSectionModel.EndSection.GraphicsPoints;
            // The section centers come back as an array of lists; below only its length is used,
            // as the number of side surfaces.
            startinsertsections = (List<Vector3d>[])BoundingSectionModel.StartSection.GetSectionCenters();

            endinsertsections = (List<Vector3d>[])BoundingSectionModel.EndSection.GetSectionCenters();


            ConnectionSurface[] onlyends = new ConnectionSurface[2];


            // The full array holds one surface per side of the section's bounding outline.
            ConnectionSurface[] allbounds = new ConnectionSurface[startinsertsections.Length];

            // The two end surfaces join points 0 and 1, and points 2 and 3, of each outline, so
            // both outlines need at least four points and the full array at least four slots.
            var endboundstart = this.createboundsurfacefrom_fourpoints(StartBoundingP2D[0], StartBoundingP2D[1], EndBoundingP2D[0], EndBoundingP2D[1]);
            var endboundend = this.createboundsurfacefrom_fourpoints(StartBoundingP2D[2], StartBoundingP2D[3], EndBoundingP2D[2], EndBoundingP2D[3]);

            onlyends[0] = endboundstart;
            onlyends[1] = endboundend;
            allbounds[0] = endboundstart;
            allbounds[3] = endboundend;
            // Side surfaces are built from consecutive pairs of end bounding points, one slot each.
            for (int i = 1; i < startinsertsections.Length + 1; i++)
            {
                // Reads points i-1 and i, so the outline needs one more point than there are
                // sections: with four sections, points 0 through 4 are read.
                var pstart = this.EndBoundingP2D[i - 1];
                var pend = this.EndBoundingP2D[i];
                var boundsurface = this.createboundsurfacefrom_twopoints(pstart, pend);
                allbounds[i - 1] = boundsurface;
            }
            // Side surfaces from consecutive start bounding points take the same slots.
            for (int i = 1; i < endinsertsections.Length + 1; i++)
            {
                var pstart = this.StartBoundingP2D[i - 1];
                var pend = this.StartBoundingP2D[i];
                var boundsurface = this.createboundsurfacefrom_twopoints(pstart, pend);
                allbounds[i - 1] = boundsurface;
            }


            // Both arrays are published together; the getters treat a non-null value as ready.
            this.BoundingPlaneAll = allbounds;
            this.BoundingPlane =  onlyends;
        }

        /// <summary>
        /// Each section point is placed at the member's start and at its end.
        /// </summary>
        private ConnectionSurface createboundsurfacefrom_twopoints(Vector2d p1, Vector2d p2)
        {
            // Points are lifted at z = 0 and placed with the start and end section matrices, so
            // the surface spans the member from its start section to its end section.
            var p2start = p2.ToVector3d.TransformToWorld(StartSectionMatrix);
            var p1start = p1.ToVector3d.TransformToWorld(StartSectionMatrix);
            var p2end = p2.ToVector3d.TransformToWorld(EndSectionMatrix);
            var p1end = p1.ToVector3d.TransformToWorld(EndSectionMatrix);

            // Corner order passed to the curve is p2 at the start, p1 at the start, p2 at the end,
            // p1 at the end.
            var boundsurface = new SurfaceD(new Curves.Curve(p2start, p1start, p2end, p1end));
            var plane = new ConnectionSurface(boundsurface);
            return plane;
        }
        /// <summary>
        /// Start points are placed at the member's start and end points at its end before the
        /// surface curve is built.
        /// </summary>
        private ConnectionSurface createboundsurfacefrom_fourpoints(Vector2d p1, Vector2d p2, Vector2d p1end, Vector2d p2end)
        {

            // Unlike the two-point form, the start edge and the end edge use different section
            // points, so the surface can join unlike points of the two sections; the corner order
            // is the same.
            var p2start = p2.ToVector3d.TransformToWorld(StartSectionMatrix);
            var p1start = p1.ToVector3d.TransformToWorld(StartSectionMatrix);
            var p2endt = p2end.ToVector3d.TransformToWorld(EndSectionMatrix);
            var p1endt = p1end.ToVector3d.TransformToWorld(EndSectionMatrix);

            var boundsurface = new SurfaceD(new Curves.Curve(p2start, p1start, p2endt, p1endt));
            var plane = new ConnectionSurface(boundsurface);
            return plane;
        }
        #endregion

        #region ConnectionPlanes
        internal ConnectionSurface[] ConnectionPlanes
        {
            get;
            set;
        }
        public override ConnectionSurface[] GetConectionPlanes()
        {
            // Built on first request by GetConnectionsPlanes; the result is read back from
            // ConnectionPlanes.
            if (ConnectionPlanes == null)
            {
                this.GetConnectionsPlanes();
            }
            return ConnectionPlanes;
        }
        internal ConnectionSurface[] ConnectionPlanesFull
        {
            get;
            set;
        }
        public override ConnectionSurface[] GetConectionPlanesFull()
        {
            // Same lazy pattern, filled by createconnectionplanesFullinfrom.
            if (ConnectionPlanesFull == null)
            {
                this.createconnectionplanesFullinfrom();
            }
            return ConnectionPlanesFull;
        }
        #endregion

        #region ConnectionPlanesInfrom
        public BoltConnectionSurface[][] BoltConnectionPlanes
        {
            get;
            set;
        }
        protected override BoltConnectionSurface[][] GetBoltConectionPlanesInner(bool useroundingcorner)
        {
            // Built once by createbolctconnectionplanesfrominfo and then returned as cached.
            if (this.BoltConnectionPlanes == null)
            {
                createbolctconnectionplanesfrominfo();
            }
            return BoltConnectionPlanes;
        }


        public WeldConnectionSurface[] WeldConnectionPlanes
        {
            get;
            set;
        }
        protected override WeldConnectionSurface[] GetWeldConectionPlanesInner()
        {
            // Built once by createweldconnectionplanesfrominfo and then returned as cached.
            if (this.WeldConnectionPlanes == null)
            {
                createweldconnectionplanesfrominfo();
            }
            return this.WeldConnectionPlanes;
        }


        private ConnectionSurface createconnectionplanefrominfo(SectionConectionPlaneInfo infostart, SectionConectionPlaneInfo infoend)
        {
            List<Vector3d> StartControlPointsXYZHolder = new List<Vector3d>();
            List<Vector3d> EndControlPointsXYZHolder = new List<Vector3d>();
            // Reference points are taken at z = 0 in the section plane; start points go through
            // StartSectionMatrix and end points through EndSectionMatrix.
            foreach (var item in infostart.SectionReferencePoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                StartControlPointsXYZHolder.Add(itemCP.TransformToWorld(StartSectionMatrix));
            }
            foreach (var item in infoend.SectionReferencePoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                EndControlPointsXYZHolder.Add(itemCP.TransformToWorld(EndSectionMatrix));
            }

            // The shape is chosen by point count: two at both ends gives createconnectionplane,
            // three at both ends createconnectionplane3, and any other mix, such as two at the
            // start and three at the end, gives null.
            if ((StartControlPointsXYZHolder.Count == 2) && (EndControlPointsXYZHolder.Count == 2))
            {
                return createconnectionplane(StartControlPointsXYZHolder.ToArray(), EndControlPointsXYZHolder.ToArray());
            }
            if ((StartControlPointsXYZHolder.Count == 3) && (EndControlPointsXYZHolder.Count == 3))
            {
                return createconnectionplane3(StartControlPointsXYZHolder.ToArray(), EndControlPointsXYZHolder.ToArray());
            }
            return null;
        }
        private BoltConnectionSurface createboltconnectionplanefrominfo(SectionBoltConnecttablePlaneInfo info)
        {
            List<Vector3d> StartControlPointsXYZHolder = new List<Vector3d>();
            // Only the start section is used; bolt-hole points are placed at the member's start.
            foreach (var item in info.SectionBoltholePoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                StartControlPointsXYZHolder.Add(itemCP.TransformToWorld(StartSectionMatrix));
            }

            // Exactly two hole points are needed to build the surface with the info's area; any
            // other count gives null.
            if (StartControlPointsXYZHolder.Count == 2)
            {
                return createboltconnectionplane(StartControlPointsXYZHolder.ToArray(), info.area);
            }

            return null;
        }
        private WeldConnectionSurface createweldconnectionplanefrominfo(SectionWeldConnecttablePlaneInfo infostart, SectionWeldConnecttablePlaneInfo infoend)
        {
            List<Vector3d> StartControlPointsXYZHolder = new List<Vector3d>();
            List<Vector3d> EndControlPointsXYZHolder = new List<Vector3d>();
            foreach (var item in infostart.SectionWeldPoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                StartControlPointsXYZHolder.Add(itemCP.TransformToWorld(StartSectionMatrix));
            }
            foreach (var item in infoend.SectionWeldPoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                EndControlPointsXYZHolder.Add(itemCP.TransformToWorld(EndSectionMatrix));
            }

            // Two points at each end give a flat weld surface. If either end has more than two,
            // the curved builder is used even when the other end has fewer, e.g. three and two.
            // Other counts, such as one and two, give null.
            if ((StartControlPointsXYZHolder.Count == 2) && (EndControlPointsXYZHolder.Count == 2))
            {
                return createweldconnectionplane(StartControlPointsXYZHolder.ToArray(), EndControlPointsXYZHolder.ToArray());
            }
            if ((StartControlPointsXYZHolder.Count > 2) || (EndControlPointsXYZHolder.Count > 2))
            {
                return createweldconnectionplanecurved(StartControlPointsXYZHolder.ToArray(), EndControlPointsXYZHolder.ToArray());
            }
            return null;
        }

        #endregion



        public WeldSectionInfo[] WeldSectionInfos
        {
            get;
            set;
        }
        public override WeldSectionInfo[] GetWeldSectionInfo()
        {
            // Filled on first request by getinfo.
            if (WeldSectionInfos == null)
            {
                getinfo();
            }
            return WeldSectionInfos;
        }
        /// <summary>
        /// Regroups each info's edges by shared location, compared with the == of the location
        /// type. Example: for edges A, B, C where A and B share a location and C has none, A finds
        /// B and B finds A, giving the group [B, A]; C finds no partner, so that group is emitted
        /// as one WeldSectionInfo and cleared. The edge added is the partner found, not the edge
        /// being checked, and groups never span two infos.
        /// </summary>
        private WeldSectionInfo[] SortWeldSectionInfos(WeldSectionInfo[] infos)
        {
            var listof = new List<WeldSectionInfo>();
            for (int i = 0; i < infos.Length; i++)
            {
                var info = infos[i];
                var item = info.Edges.ToList();
                List<WeldSectionInfoEdge> weldSectionInfoEdges = new List<WeldSectionInfoEdge>();
                for (int j = 0; j < item.Count; j++)
                {
                    var lastpoint = item[j].location;
                    bool finded = false;
                    for (int k = 0; k < item.Count; k++)
                    {
                        if (k == j)
                            continue;
                        if (item[k].location == lastpoint)
                        {
                            weldSectionInfoEdges.Add(item[k]);
                            finded = true;
                            break;
                        }
                    }
                    if (!finded)
                    {
                        var info2 = new WeldSectionInfo(weldSectionInfoEdges.ToArray());
                        listof.Add(info2);
                        weldSectionInfoEdges.Clear();
                    }
                }
                // Partners collected after the last unmatched edge form a final group.
                if (weldSectionInfoEdges.Count > 0)
                {
                    listof.Add(new WeldSectionInfo(weldSectionInfoEdges.ToArray()));
                }
            }
            return listof.ToArray();
        }

        private WeldSectionInfo[] ConvertToWeldSectionInfo(SectionWeldSectionInfo startinfo, SectionWeldSectionInfo endinfo)
        {
            // Start and end segments are paired by index, so both sections must list their
            // segments in the same order and count.
            if (startinfo.SectionWeldInfoSegments.Length != endinfo.SectionWeldInfoSegments.Length)
            {
                throw new Exception("info segment lengths different please check! maybe revit model geometry gotted to wrong way");
            }

            // Start location placed at the member's start; each edge's location is stored relative
            // to it.
            var starttransform = startinfo.Location.ToVector3d().TransformToWorld(StartSectionMatrix);
            var infos = new WeldSectionInfo[startinfo.SectionWeldInfoSegments.Length];
            for (int i = 0; i < infos.Length; i++)
            {
                var segmentstart = startinfo.SectionWeldInfoSegments[i];
                var segmentend = endinfo.SectionWeldInfoSegments[i];
                // Edges follow the start segment's weld infos; the end segment is indexed the same
                // way and must have at least as many.
                var info = new WeldSectionInfoEdge[segmentstart.WeldInfos.Length];
                for (int j = 0; j < segmentstart.WeldInfos.Length; j++)
                {
                    var sstart = segmentstart.WeldInfos[j];
                    var send = segmentend.WeldInfos[j];
                    var v2 = new Vector3d(sstart.location.X, sstart.location.Y, 0);
                    var v3 = new Vector3d(send.location.X, send.location.Y, 0);
                    // Section points are lifted at z = 0 before Convert places them.
                    info[j] = Convert(starttransform, v2, v3, segmentstart);

                }
                infos[i] = new WeldSectionInfo(info);

            }
            return infos;
        }

        public WeldSectionInfoEdge Convert(Vector3d startpoint, Vector3d v2, Vector3d v3, SectionWeldSectionInfoSegment segment)
        {
            // The edge starts at the weld point on the start section and points toward the
            // matching point placed on the end section.
            var pstarttransformed1 = v2.TransformToWorld(StartSectionMatrix);
            var transformedenddir1 = v3.TransformToWorld(EndSectionMatrix);
            var dir1 = (transformedenddir1 - pstarttransformed1).Normalize();
            var weld = segment.WeldInformation;
            // Weld data comes from the segment, so every edge of one segment shares it; the
            // preparation is NoPrepare for each edge.
            var weldinfo = new WeldSectionLocationInfo(weld.weldX, weld.weldY, weld.weldXchange, weld.weldYchange, weld.weldXstrongness, weld.weldXylabstrongness, WeldChuque.NoPrepare);
            // The 2D weld location is a section point, placed at the member's start.
            var locationedge = new Vector3d(weld.location.X, weld.location.Y, 0).TransformToWorld(StartSectionMatrix) - startpoint;

            return new WeldSectionInfoEdge(pstarttransformed1, dir1, 1, segment.edgelenght, weldinfo, locationedge, segment.hasstarteDge, segment.hasendedDge);

        }

        #region WeldableInfo
        /// <summary>
        /// Guards weldableedges so lookups and builds on several threads do not interleave.
        /// </summary>
        private object lockobject = new object();
        /// <summary>
        /// Cached weldable edges, one array per tip; the stored array itself is handed to callers.
        /// </summary>
        private Dictionary<WeldEdgeTip, WeldableEdge[]> weldableedges = new Dictionary<WeldEdgeTip, WeldableEdge[]>();
        public WeldableEdge[] GetWeldableEdgesCurvedSpecial(WeldEdgeTip tip)
        {
            lock (lockobject)
            {
                if (weldableedges.ContainsKey(tip))
                {
                    return weldableedges[tip];
                }
                // Reads the cache only: for a tip that GetWeldableEdges has not built yet, it
                // returns an empty array.
                return new WeldableEdge[0];
            }
        }
        /// <summary>
        /// Results are cached per tip. The lookup and the build both run inside the lock.
        /// </summary>
        public override WeldableEdge[] GetWeldableEdges(WeldEdgeTip tip)
        {
            lock (lockobject)
            {
                if (weldableedges.ContainsKey(tip))
                {
                    return weldableedges[tip];
                }

                // The weld section infos are built lazily here, inside the lock.
                var weldingsectioninfos = GetWeldSectionInfo();
                List<WeldableEdge> weldableEdges = new List<WeldableEdge>();
                for (int i = 0; i < weldingsectioninfos.Length; i++)
                {
                    var weldsectioninfo = weldingsectioninfos[i];
                    for (int j = 0; j < weldsectioninfo.Edges.Length; j++)
                    {
                        var edge = weldsectioninfo.Edges[j];

                        // Edges already assigned a connection table are left out.
                        if (edge.HasAssighnedConnectionTable)
                        {
                            continue;
                        }

                        // An edge flagged for its start goes only to the StartEdge list; otherwise
                        // one flagged for its end goes only to the EndEdge list.
                        if (edge.HasStartEdge)
                        {
                            if (tip == WeldEdgeTip.StartEdge)
                            {
                                weldableEdges.Add(edge);
                            }
                        }
                        else if (edge.HasEndEdge)
                        {
                            if (tip == WeldEdgeTip.EndEdge)
                            {
                                weldableEdges.Add(edge);
                            }
                        }
                        else if (edge.HasBothEdge)
                        {
                            if (edge.HasStartEdge)
                            {
                                if (tip == WeldEdgeTip.StartEdge)
                                {
                                    weldableEdges.Add(edge);
                                }
                            }
                            if (edge.HasEndEdge)
                            {
                                if (tip == WeldEdgeTip.EndEdge)
                                {
                                    weldableEdges.Add(edge);
                                }
                            }
                        }
                        else
                        {
                            // An edge with none of the start, end or both flags goes to every
                            // tip's list.
                            weldableEdges.Add(edge);
                        }
                    }
                }
                // Stored before returning; later calls for this tip get the same array without
                // rebuilding.
                weldableedges[tip] = weldableEdges.ToArray();
                return weldableedges[tip];
            }

        }

        #endregion


        public SolidBrep getbrepsolidframe(ModelSolidOption option, double sectionboundofset = 0)
        {
            // Rebuilds when nothing has been built yet, or when the option, the bound offset or
            // either end extent has changed since the last BRep build.
            if (this.BRepSolidframe == null || option != lastoptionbrep || sectionboundofset != lastbrepsectionboundofset || laststartextentbrep != startextendofset || lastendextendbrep != endextendofset)
            {
                // As in getsolidframe, the snapshot is updated only after a successful build.
                this.BRepSolidframe = createbrepsolid(option, sectionboundofset);
                lastoptionbrep = option;
                lastbrepsectionboundofset = sectionboundofset;
                laststartextentbrep = startextendofset;
                lastendextendbrep = endextendofset;
            }
            return this.BRepSolidframe;
        }

        private SolidBrep createbrepsolid(ModelSolidOption option, double sectionboundofset = 0)
        {
            // At least two region datas are needed: index 0 is the start section and index 1 the
            // end section, while every entry, these two included, also goes into the list of
            // items.
            var component = Frame.SectionRegionDatas;
            var sec0 = component[0];
            // Each section becomes a tuple of its control points at z = 0, one arc description per
            // segment (null for straight segments) and one arc flag per segment.
            var startdata = (sec0.sectionControlPoints2d.Select(item => new Vector3d(item.X, item.Y, 0)).ToArray(),
                           sec0.segments.Select(item => item.IsarcSegment ? new RegionInfoIsArc(item.ArcCenter.ToVector3d, item.ArcRadius, item.ArcStartAngle, item.ArcEndAngle) : null).ToArray(),
                           sec0.segments.Select(item => item.IsarcSegment).ToArray());
            var sec1 = component[1];
            var enddata = (sec1.sectionControlPoints2d.Select(item => new Vector3d(item.X, item.Y, 0)).ToArray(),
                           sec1.segments.Select(item => item.IsarcSegment ? new RegionInfoIsArc(item.ArcCenter.ToVector3d, item.ArcRadius, item.ArcStartAngle, item.ArcEndAngle) : null).ToArray(),
                           sec1.segments.Select(item => item.IsarcSegment).ToArray());
            var items = component.Select(item => (item.sectionControlPoints2d.Select(item => new Vector3d(item.X, item.Y, 0)).ToArray(),
                           item.segments.Select(item => item.IsarcSegment ? new RegionInfoIsArc(item.ArcCenter.ToVector3d, item.ArcRadius, item.ArcStartAngle, item.ArcEndAngle) : null).ToArray(),
                           item.segments.Select(item => item.IsarcSegment).ToArray())).ToArray();
            // Start and end section processing is passed along with the section data.
            var processors = (Frame.procStartSection, Frame.procEndSection);
            // Built in local coordinates, then placed at the member's start by its section axes.
            BrepSolid solid = new(startdata, items, enddata, processors, CreateBrepData(), 1);
            return solid.ConvertTransfrom(StartSectionMatrix);
        }

        private Solid CreateEndPlaneCut(bool start, Curves.Curve curve)
        {
            var metadata = Frame.sectionMetaData;
            var procstart = Frame.procStartSection;
            var procend = Frame.procEndSection;
            Vector3d[] cpoints;
            switch (procstart.proc)
            {
                case ProcessType.normal:
                    break;
                case ProcessType.isexactcutting:
                    break;
                case ProcessType.simplecutting:
                    cpoints = metadata.FirstSectionControlPoints(HasPlateState.With);
                    break;
            }

            return Solid.Empty;
        }


    }
}
