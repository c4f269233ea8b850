using System.Linq;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of FrameModel set and read under these names.
    public partial class FrameModel
    {
        public Solid Solidframe { get; set; }

        /// <summary>
        /// The model's place in the world: a frame's model is built in world coordinates (its
        /// nodes and axes are the frame's own), as a plate's is (PartPlate.GlobalTransform).
        /// </summary>
        public MatrixDG GlobalMatrix => MatrixDG.CreateTranslateMatrix(Vector3d.Zero);

        public NodeSt StartNode => Frame.StartNode;

        public NodeSt EndNode => Frame.EndNode;

        public double Length => Frame.Length;

        /// <summary>
        /// The member's axes: XAxis along it from its start, YAxis and ZAxis its section's axes.
        /// </summary>
        public (Vector3d XAxis, Vector3d YAxis, Vector3d ZAxis) UcsOrtToYAxis => (Frame.DirectionX.Normalize(), Frame.DirectionY.Normalize(), Frame.DirectionZ.Normalize());

        ConnectionSurface[] getendboundingplane() => GetBoundingPlanes();

        /// <summary>
        /// The closed bounding outline of the section at the member's start and end
        /// (BoundingSectionModel's).
        /// </summary>
        public Vector2d[] StartBoundingP2D { get; set; }

        public Vector2d[] EndBoundingP2D { get; set; }

        public FrameBoundingSectionModel BoundingSectionModel => new FrameBoundingSectionModel(Frame);

        /// <summary>
        /// A section point (x along DirectionY, y along DirectionZ, as the member's solid draws its
        /// section) placed at the member's extended start or end.
        /// </summary>
        MatrixDG StartSectionMatrix => SectionMatrix(GetStartGraphicPoint());

        MatrixDG EndSectionMatrix => SectionMatrix(GetEndGraphicPoint());

        MatrixDG SectionMatrix(Vector3d origin) => new MatrixDG { row0 = new Vector4d(UcsOrtToYAxis.YAxis, 0), row1 = new Vector4d(UcsOrtToYAxis.ZAxis, 0), row2 = new Vector4d(UcsOrtToYAxis.XAxis, 0), row3 = new Vector4d(origin, 1) };

        /// <summary>
        /// The member's connection planes: each connection plane of its section along it.
        /// </summary>
        void GetConnectionsPlanes()
        {
            ConnectionPlanes = ConnectionPlanesFromInfo(Frame.Section?.GetConnectionPlanesInfo());
        }

        void createconnectionplanesFullinfrom()
        {
            ConnectionPlanesFull = ConnectionPlanesFromInfo(Frame.Section?.GetConnectionPlanesInfo(true));
        }

        ConnectionSurface[] ConnectionPlanesFromInfo(SectionConectionPlaneInfo[] infos)
        {
            return (infos ?? new SectionConectionPlaneInfo[0]).Select(info => createconnectionplanefrominfo(info, info)).Where(plane => plane != null).ToArray();
        }

        /// <summary>
        /// The plane from the line between the two start points to the same line at the end.
        /// </summary>
        ConnectionSurface createconnectionplane(Vector3d[] start, Vector3d[] end)
        {
            return new ConnectionSurface(start[0], start[1], end[1], end[0]);
        }

        /// <summary>
        /// The curved surface through the three start points and back through the three end points.
        /// </summary>
        ConnectionSurface createconnectionplane3(Vector3d[] start, Vector3d[] end)
        {
            return new ConnectionSurface(start[0], start[1], start[2], end[2], end[1], end[0]) { IsCurvedSurface = true };
        }

        /// <summary>
        /// The member's bolt planes: each group of bolt-connectable planes of its section.
        /// </summary>
        void createbolctconnectionplanesfrominfo()
        {
            BoltConnectionPlanes = (Frame.Section?.GetBoltConnectablePlanesInfo(false) ?? new SectionBoltConnecttablePlaneInfo[0][])
                .Select(group => group.Select(createboltconnectionplanefrominfo).Where(plane => plane != null).ToArray()).ToArray();
        }

        /// <summary>
        /// The plane between the two bolt-hole lines at the member's start, carried to its end; its
        /// centres are the mid points of the two ends.
        /// </summary>
        BoltConnectionSurface createboltconnectionplane(Vector3d[] points, float area)
        {
            var along = GetEndGraphicPoint() - GetStartGraphicPoint();
            return new BoltConnectionSurface((points[0] + points[1]) / 2, (points[0] + points[1]) / 2 + along, points[0], points[1], points[1] + along, points[0] + along, Frame) { Normal = (points[1] - points[0]).Cross(along).Normalize() };
        }

        /// <summary>
        /// The member's weld planes: each weld-connectable plane of its section along it.
        /// </summary>
        void createweldconnectionplanesfrominfo()
        {
            WeldConnectionPlanes = (Frame.Section?.GetWeldConnectablePlanesInfo() ?? new SectionWeldConnecttablePlaneInfo[0])
                .Select(info => createweldconnectionplanefrominfo(info, info)).Where(plane => plane != null).ToArray();
        }

        WeldConnectionSurface createweldconnectionplane(Vector3d[] start, Vector3d[] end)
        {
            return new WeldConnectionSurface(new[] { start[0], start[1], end[1], end[0] }, 0, false, 0);
        }

        /// <summary>
        /// The start points, then the end points back, as one curved surface.
        /// </summary>
        WeldConnectionSurface createweldconnectionplanecurved(Vector3d[] start, Vector3d[] end)
        {
            return new WeldConnectionSurface(start.Concat(end.Reverse()).ToArray(), 0, true, 0);
        }

        /// <summary>
        /// The weld sections of the member: each weld section of its section, its edges running
        /// along the member, as long as it is.
        /// </summary>
        void getinfo()
        {
            var infos = Frame.Section?.GetWeldSectionInfo() ?? new SectionWeldSectionInfo[0];
            foreach (var segment in infos.SelectMany(info => info.SectionWeldInfoSegments))
                segment.edgelenght = (float)CreateBrepData();
            WeldSectionInfos = infos.SelectMany(info => ConvertToWeldSectionInfo(info, info)).ToArray();
        }

        /// <summary>
        /// How far the member's section is swept: from its extended start to its extended end.
        /// </summary>
        double CreateBrepData() => GetStartGraphicPoint().DistanceTo(GetEndGraphicPoint());

        /// <summary>
        /// A piece of a curved member in its structure.
        /// </summary>
        public FrameModel(StructureElements.Frames.Frame frame, Structure structure) : this(frame)
        {
            frame.Structure = structure;
        }

        internal StructureElements.Frames.Frame frame => Frame;

        /// <summary>
        /// The planes built before, set to null to build them again.
        /// </summary>
        internal ConnectionSurface[] connectionsurfaces { get => ConnectionPlanes; set => ConnectionPlanes = value; }

        internal ConnectionSurface[] rayfarconectionsurfaces { get => ConnectionPlanesFull; set => ConnectionPlanesFull = value; }

        internal ConnectionSurface[] boundingsurfaces { get => BoundingPlaneAll; set => BoundingPlaneAll = BoundingPlane = value; }

        internal ConnectionSurface[] symetrybisects { get => onlyendbound; set => onlyendbound = value; }

        /// <summary>
        /// The weld edges at the member's start and at its end.
        /// </summary>
        internal WeldableEdge[] GetWeldableEdgeStartTipSection() => GetWeldableEdges(WeldEdgeTip.StartEdge);

        internal WeldableEdge[] GetWeldableEdgeEndTipSection() => GetWeldableEdges(WeldEdgeTip.EndEdge);
    }
}
