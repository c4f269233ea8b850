using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Node connections and angles between members.
    public partial class Frame
    {
        /// <summary>
        /// The member's end nodes (those that are set).
        /// </summary>
        public override NodeSt[] Nodes => new[] { StartNode, EndNode }.Where(d => d != null).ToArray();

        /// <summary>
        /// The nodes on the member's span where links of the FE model join it (to another
        /// member's end or span), made by NodeLinker.CreateLink and dropped when the structure
        /// is disconnected.
        /// </summary>
        public System.Collections.Generic.List<NodeSt> MidNodes { get; } = new System.Collections.Generic.List<NodeSt>();

        /// <summary>
        /// The member's local axes: Plane.X along it, Plane.Z the section's depth direction.
        /// </summary>
        public FrameLocalAxis LocalAxis => new FrameLocalAxis(DirectionX, DirectionY, DirectionZ);

        /// <summary>
        /// The member's solid for drawings: its section's outline (or its shape's first region; x across the member along
        /// DirectionY, y along DirectionZ) drawn along it from DrawStart, its length long, its ends on its end cuts' planes.
        /// </summary>
        internal override SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption drawoption)
        {
            var solid = CreateSectionSolid();
            return solid == null ? base.GetTechDrawingSolidInner(drawoption) : new[] { solid };
        }

        /// <summary>
        /// The member's B-rep (its view and the export of its mesh): the faces of its section solid.
        /// </summary>
        internal override SolidL.SolidBrep[] GetBrepSolidInner(Namings.DrawingSolidOption drawoption)
        {
            var solid = CreateSectionSolid();
            return solid == null ? base.GetBrepSolidInner(drawoption) : new[] { ShapeElementBase.ToBrep(solid) };
        }

        /// <summary>
        /// The member's drawing, its faces in the colour of its material.
        /// </summary>
        public override void CreateEntity()
        {
            base.CreateEntity();
            foreach (var entity in DrawingEntity.Entities)
                entity.SetColor(ColorMaterial);
        }

        SolidL.Solid CreateSectionSolid()
        {
            var outline = Profile?.SectionModel.Points;
            if (outline == null || outline.Length < 3)
                outline = Profile?.BaseSection?.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.HighQuality)?.Regions.FirstOrDefault()?.GetPoints();
            if (outline == null || outline.Length < 3)
                return null;
            if (outline[0].Equals(outline[outline.Length - 1]))
                outline = outline.Take(outline.Length - 1).ToArray();
            var points = outline.Select(p => DrawStart + DirectionY * p.x + DirectionZ * p.y).ToArray();
            var solid = SolidL.Solid.CreateExtrudeSolidEndPlanes(points, null, DirectionX, Length, EndCut(true), EndCut(false));
            solid.ParentObject = this;
            return solid;
        }

        /// <summary>
        /// The plane of the member's end cut at its start or end, if it has one.
        /// </summary>
        PlaneD? EndCut(bool start) => Cuts?.OfType<Connections.ConnectionCuts.CutFrameEndGeneral>().FirstOrDefault(c => c.IsFrameStart == start && c.CutPlane != null)?.CutPlane;

        /// <summary>
        /// Where the member's axis meets its end cut's plane at its start or end, as the distance
        /// from DrawStart along it (0 or its length where it has none).
        /// </summary>
        public double CutEnd(bool start) => EndCut(start) is PlaneD plane && plane.IntersectLine(DrawStart, DrawStart + DirectionX, out var hit) ? (hit - DrawStart).Dot(DirectionX) : start ? 0 : Length;

        /// <summary>
        /// The member's length along its axis between its end cuts' planes (to its end where it has none).
        /// </summary>
        public double CutLength => CutEnd(false) - CutEnd(true);

        /// <summary>
        /// The member's weight in kilograms: its section's area times its length between its end
        /// cuts (in m³ by the structure's length unit, mm when it has none) times the structure's steel density.
        /// </summary>
        public override double GetWeight()
        {
            double m = Structure?.LengthScale ?? 0.001;
            return (FrameDesign?.CrossSectionArea ?? 0) * CutLength * m * m * m * (Structure?.Density ?? ZENTEZO.Structures.Structure.SteelDensity);
        }

        /// <summary>
        /// The member's section profile (SectionProfileModel).
        /// </summary>
        public SectionContainer Profile { get => SectionProfileModel; set => SectionProfileModel = value; }

        /// <summary>
        /// Start and end node (StartNode, EndNode); a member that has no node there yet (added to
        /// the model's Frames, whose nodes AddElements makes) gives a node at its end.
        /// </summary>
        public NodeSt SN { get => StartNode ?? new NodeSt(DrawStart); set => StartNode = value; }

        public NodeSt EN { get => EndNode ?? new NodeSt(DrawEnd); set => EndNode = value; }

        /// <summary>
        /// The elements joined to the member at its nodes.
        /// </summary>
        public StructureElement[] ConnectedElements =>
            Nodes.SelectMany(d => d.StructureElements).Where(d => d != this).Distinct().ToArray();

        /// <summary>
        /// Which end of the member lies on the node: 0 its start, 1 its end, -1 neither.
        /// </summary>
        public int CheckNodeConnection(NodeSt node)
        {
            if (node == null) return -1;
            if (IsOnEnd(node, StartNode, DrawStart)) return 0;
            if (IsOnEnd(node, EndNode, DrawEnd)) return 1;
            return -1;
        }

        /// <summary>
        /// Which end of the member meets one of the other member's ends: 0 its start, 1 its end,
        /// -1 neither.
        /// </summary>
        public int CheckNodeConnection(Frame other)
        {
            if (other == null) return -1;
            if (IsSamePoint(DrawStart, other.DrawStart) || IsSamePoint(DrawStart, other.DrawEnd)) return 0;
            if (IsSamePoint(DrawEnd, other.DrawStart) || IsSamePoint(DrawEnd, other.DrawEnd)) return 1;
            return -1;
        }

        static bool IsOnEnd(NodeSt node, NodeSt endnode, Vector3d endpoint)
        {
            return node == endnode || IsSamePoint(node.NodeLocation, endpoint);
        }

        static bool IsSamePoint(Vector3d a, Vector3d b)
        {
            return (a - b).Length <= ModelCenter.Settings.Nodes.PositionTolerance;
        }

        /// <summary>
        /// Angle between the directions of two members, in radians (0 to pi).
        /// </summary>
        public static double CalculateAngle(Frame a, Frame b)
        {
            var cos = a.DirectionX.Dot(b.DirectionX);
            return Math.Acos(Math.Max(-1, Math.Min(1, cos)));
        }

        /// <summary>
        /// Angle between the lines of two members, in radians (0 to pi/2: the direction along
        /// each line does not count).
        /// </summary>
        public static double CalculateAngle1(Frame a, Frame b)
        {
            var cos = Math.Abs(a.DirectionX.Dot(b.DirectionX));
            return Math.Acos(Math.Min(1, cos));
        }

        public NodeSt startNode => StartNode;

        public NodeSt endNode => EndNode;

        /// <summary>
        /// The members this one follows (a copy chained to the copy before it).
        /// </summary>
        public System.Collections.Generic.List<Frame> Predecessors { get; } = new System.Collections.Generic.List<Frame>();

        public void AddPredecessor(Frame frame) => Predecessors.Add(frame);
    }

    /// <summary>
    /// The local axes of a member.
    /// </summary>
    public class FrameLocalAxis
    {
        public FrameLocalAxis(Vector3d x, Vector3d y, Vector3d z)
        {
            Plane = new LocalAxisPlane { X = x, Y = y, Z = z };
        }

        public LocalAxisPlane Plane { get; }
    }

    /// <summary>
    /// Three axis directions.
    /// </summary>
    public class LocalAxisPlane
    {
        public Vector3d X { get; set; }

        public Vector3d Y { get; set; }

        public Vector3d Z { get; set; }
    }
}
