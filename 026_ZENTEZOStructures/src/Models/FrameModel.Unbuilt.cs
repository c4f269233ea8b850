using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Connectors;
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

// Members of FrameModel that nothing built calls, written against an API no part holds (section
// connection, bolt and weld infos of another shape, a B-rep
// sweep builder, processed end sections): left out of the build (ZENTEZO.Structures.csproj);
// moved here unchanged from FrameModel.cs.
namespace ZENTEZO.Structures.Models
{
    public partial class FrameModel
    {

        #region ConnectionPlanes
        internal ConnectionSurface[] ConnectionPlanes
        {
            get;
            set;
        }
        /// <summary>
        /// Built lazily on first call and reused after that.
        /// </summary>
        public override ConnectionSurface[] GetConectionPlanes()
        {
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
        /// <summary>
        /// Built lazily on first call and reused after that.
        /// </summary>
        public override ConnectionSurface[] GetConectionPlanesFull()
        {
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
        /// <summary>
        /// The useroundingcorner argument does not affect the cached result. The planes are built
        /// once from section info.
        /// </summary>
        protected override BoltConnectionSurface[][] GetBoltConectionPlanesInner(bool useroundingcorner)
        {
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
            if (this.WeldConnectionPlanes == null)
            {
                createweldconnectionplanesfrominfo();
            }
            return this.WeldConnectionPlanes;
        }


        /// <summary>
        /// Reference points are lifted to z = 0 in local space and then moved to world space before
        /// the surface is built.
        /// </summary>
        private ConnectionSurface createconnectionplanefrominfo(SectionConectionPlaneInfo infostart, SectionConectionPlaneInfo infoend)
        {
            List<Vector3d> StartControlPointsXYZHolder = new List<Vector3d>();
            List<Vector3d> EndControlPointsXYZHolder = new List<Vector3d>();
            foreach (var item in infostart.SectionReferencePoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                StartControlPointsXYZHolder.Add(itemCP.TransformToWorld(GlobalMatrix));
            }
            foreach (var item in infoend.SectionReferencePoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                EndControlPointsXYZHolder.Add(itemCP.TransformToWorld(GlobalMatrix));
            }

            // Two points at each end give a flat plane and three give the three-point form. Any
            // other count, or mismatched counts, returns null.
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
            foreach (var item in info.SectionBoltholePoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                StartControlPointsXYZHolder.Add(itemCP.TransformToWorld(GlobalMatrix));
            }

            // A bolt surface needs exactly two hole points. Any other count returns null.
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
                StartControlPointsXYZHolder.Add(itemCP.TransformToWorld(GlobalMatrix));
            }
            foreach (var item in infoend.SectionWeldPoints)
            {
                Vector3d itemCP = new Vector3d(item.X, item.Y, 0);
                EndControlPointsXYZHolder.Add(itemCP.TransformToWorld(GlobalMatrix));
            }

            if ((StartControlPointsXYZHolder.Count == 2) && (EndControlPointsXYZHolder.Count == 2))
            {
                return createweldconnectionplane(StartControlPointsXYZHolder.ToArray(), EndControlPointsXYZHolder.ToArray());
            }
            // Two points at both ends give a flat weld plane. More than two at either end gives a
            // curved surface. Fewer points return null.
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
        /// <summary>
        /// Built lazily by getinfo on first call.
        /// </summary>
        public override WeldSectionInfo[] GetWeldSectionInfo()
        {
            if (WeldSectionInfos == null)
            {
                getinfo();
            }
            return WeldSectionInfos;
        }
        /// <summary>
        /// Walks each info's edges. When another edge shares an edge's location, that other edge is
        /// appended to the current run. When no match exists, the run so far becomes a new
        /// WeldSectionInfo and the run restarts.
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
            }
            return listof.ToArray();
        }

        private WeldSectionInfo[] ConvertToWeldSectionInfo(SectionWeldSectionInfo startinfo, SectionWeldSectionInfo endinfo)
        {
            // Start and end sections must have the same number of segments, because they are
            // paired by index.
            if (startinfo.SectionWeldInfoSegments.Length != endinfo.SectionWeldInfoSegments.Length)
            {
                throw new Exception("info segment lengths different please check! maybe revit model geometry gotted to wrong way");
            }

            var starttransform = startinfo.Location.ToVector3d().TransformToWorld(GlobalMatrix);
            var infos = new WeldSectionInfo[startinfo.SectionWeldInfoSegments.Length];
            for (int i = 0; i < infos.Length; i++)
            {
                var segmentstart = startinfo.SectionWeldInfoSegments[i];
                var segmentend = endinfo.SectionWeldInfoSegments[i];
                // Weld infos are paired by index as well. The end segment must have at least as
                // many entries as the start segment.
                var info = new WeldSectionInfoEdge[segmentstart.WeldInfos.Length];
                for (int j = 0; j < segmentstart.WeldInfos.Length; j++)
                {
                    var sstart = segmentstart.WeldInfos[j];
                    var send = segmentend.WeldInfos[j];
                    var v2 = new Vector3d(sstart.location.X, sstart.location.Y, 0);
                    var v3 = new Vector3d(send.location.X, send.location.Y, 0);
                    info[j] = Convert(starttransform, v2, v3, segmentstart);

                }
                infos[i] = new WeldSectionInfo(info);

            }
            return infos;
        }

        /// <summary>
        /// The edge direction is the normalised world vector from the start weld point to the
        /// matching end point. The edge location is relative to startpoint.
        /// </summary>
        public WeldSectionInfoEdge Convert(Vector3d startpoint, Vector3d v2, Vector3d v3, SectionWeldSectionInfoSegment segment)
        {
            var pstarttransformed1 = v2.TransformToWorld(GlobalMatrix);
            var transformedenddir1 = v3.TransformToWorld(GlobalMatrix);
            var dir1 = (transformedenddir1 - pstarttransformed1).Normalize();
            var weld = segment.WeldInformation;
            var weldinfo = new WeldSectionLocationInfo(weld.weldX, weld.weldY, weld.weldXchange, weld.weldYchange, weld.weldXstrongness, weld.weldXylabstrongness, WeldChuque.NoPrepare);
            // The 2D weld location maps X to local X and Y to local Z before the world transform.
            var locationedge = new Vector3d(weld.location.X, 0, weld.location.Y).TransformToWorld(GlobalMatrix) - startpoint;

            return new WeldSectionInfoEdge(pstarttransformed1, dir1, 1, segment.edgelenght, weldinfo, locationedge, segment.hasstarteDge, segment.hasendedDge);

        }

        #region WeldableInfo
        private object lockobject = new object();
        private Dictionary<WeldEdgeTip, WeldableEdge[]> weldableedges = new Dictionary<WeldEdgeTip, WeldableEdge[]>();
        public WeldableEdge[] GetWeldableEdgesCurvedSpecial(WeldEdgeTip tip)
        {
            if (weldableedges.ContainsKey(tip))
            {
                return weldableedges[tip];
            }
            return new WeldableEdge[0];
        }
        /// <summary>
        /// Results are cached per tip. The first lookup runs outside the lock, and the build inside
        /// it overwrites the entry for that tip.
        /// </summary>
        public override WeldableEdge[] GetWeldableEdges(WeldEdgeTip tip)
        {
            if (weldableedges.ContainsKey(tip))
            {
                return weldableedges[tip];
            }

            lock (lockobject)
            {
                var weldingsectioninfos = GetWeldSectionInfo();
                List<WeldableEdge> weldableEdges = new List<WeldableEdge>();
                for (int i = 0; i < weldingsectioninfos.Length; i++)
                {
                    var weldsectioninfo = weldingsectioninfos[i];
                    for (int j = 0; j < weldsectioninfo.Edges.Length; j++)
                    {
                        var edge = weldsectioninfo.Edges[j];

                        // Edges already assigned to a connection table are never weldable.
                        if (edge.HasAssighnedConnectionTable)
                        {
                            continue;
                        }

                        // HasStartEdge is tested first, so an edge flagged for both start and end
                        // is only offered for StartEdge. Edges with no tip flags are offered for
                        // every tip.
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
                            weldableEdges.Add(edge);
                        }
                    }
                }
                weldableedges[tip] = weldableEdges.ToArray();
            }
            return weldableedges[tip];

        }

        #endregion


        public SolidBrep getbrepsolidframe(ModelSolidOption option, double sectionboundofset = 0)
        {
            // This check does not look at the extents. It shares lastsectionboundofset with
            // getsolidframe, so a call to one can change whether the other rebuilds.
            if (option != lastoptionbrep || sectionboundofset != lastsectionboundofset)
            {
                this.BRepSolidframe = createbrepsolid(option, sectionboundofset);
                lastoptionbrep = option;
                lastsectionboundofset = sectionboundofset;
            }
            return this.BRepSolidframe;
        }

        private SolidBrep createbrepsolid(ModelSolidOption option, double sectionboundofset = 0)
        {
            var component = Frame.SectionRegionDatas;
            var sec0 = component[0];
            // Each section becomes a tuple of points at z = 0, arc data or null for each segment,
            // and per-segment arc flags.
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
            var processors = (Frame.procStartSection, Frame.procEndSection);
            // Built in local coordinates, then moved to world space by GlobalMatrix.
            BrepSolid solid = new(startdata, items, enddata, processors, CreateBrepData(), 1);
            return solid.ConvertTransfrom(GlobalMatrix);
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
