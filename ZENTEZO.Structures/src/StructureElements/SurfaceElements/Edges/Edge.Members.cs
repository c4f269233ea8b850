using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public abstract partial class Edge
    {
        /// <summary>
        /// The wire this edge belongs to (Wire sets it when the edge is added).
        /// </summary>
        public Wire parent;

        /// <summary>
        /// Start node (Node1) under the names the callers use.
        /// </summary>
        public NodeSt SN { get => Node1; set => Node1 = value; }

        public NodeSt startnode { get => Node1; set => Node1 = value; }

        /// <summary>
        /// End node (Node2) under the names the callers use.
        /// </summary>
        public NodeSt EN { get => Node2; set => Node2 = value; }

        public NodeSt endnode { get => Node2; set => Node2 = value; }

        /// <summary>
        /// A copy of the edge running the other way.
        /// </summary>
        public Edge Reverse()
        {
            var edge = CreateCopy();
            edge.Invert();
            return edge;
        }
    
        /// <summary>
        /// Start and end node under the names SurfaceElement uses.
        /// </summary>
        public NodeSt StartNode { get => Node1; set => Node1 = value; }

        public NodeSt EndNode { get => Node2; set => Node2 = value; }

        /// <summary>
        /// Whether the node is one of the edge's end nodes or a node inserted on it.
        /// </summary>
        public bool ContainsNode(NodeSt node)
        {
            return node != null && (Node1 == node || Node2 == node || MidNodes.Contains(node));
        }

        /// <summary>
        /// Puts the new node in the old one's place (an end or a node inserted on the edge).
        /// </summary>
        public void ReplaceNode(NodeSt oldnod, NodeSt newnode)
        {
            if (Node1 == oldnod) Node1 = newnode;
            else if (Node2 == oldnod) Node2 = newnode;
            else if (MidNodes.IndexOf(oldnod) is var i && i >= 0) MidNodes[i] = newnode;
        }

        /// <summary>
        /// Holds the edge's nodes (its ends and the nodes on it): each translation and rotation
        /// fixed or free as given; with keepfixed a degree of freedom fixed before stays fixed.
        /// </summary>
        public void ApplyConstrain(DegreeOfFreedomStatus ux, DegreeOfFreedomStatus uy, DegreeOfFreedomStatus uz,
            DegreeOfFreedomStatus rx, DegreeOfFreedomStatus ry, DegreeOfFreedomStatus rz, bool keepfixed = true)
        {
            foreach (var node in new[] { Node1, Node2 }.Concat(MidNodes).Where(n => n != null).Distinct())
            {
                var old = node.NodeConstraints;
                ConstraintType of(DegreeOfFreedomStatus s, ConstraintType before) =>
                    s == DegreeOfFreedomStatus.Fixed || (keepfixed && before == ConstraintType.Fixed) ? ConstraintType.Fixed : ConstraintType.Free;
                node.NodeConstraints = new NodeConstraint
                {
                    Translation = new ThreeDimDirType(of(ux, old.Translation.X), of(uy, old.Translation.Y), of(uz, old.Translation.Z)),
                    Rotation = new ThreeDimDirType(of(rx, old.Rotation.X), of(ry, old.Rotation.Y), of(rz, old.Rotation.Z)),
                    shellEdgeConstraintEliminations = old.shellEdgeConstraintEliminations,
                };
            }
        }

        /// <summary>
        /// The other edges of the edge's wire that meet it at its end nodes.
        /// </summary>
        public Edge[] CurvesOnNodes => parent == null ? new Edge[0]
            : parent.edges.Where(e => e != this && (ContainsNode(e.StartNode) || ContainsNode(e.EndNode))).ToArray();

        /// <summary>
        /// Left out of the intersections of the surface's edges.
        /// </summary>
        public bool IsInterSectionIgnore { get; set; }

        /// <summary>
        /// Whether the edge turns clockwise (a straight edge does not).
        /// </summary>
        public virtual bool IsClocvkWise => false;

        /// <summary>
        /// Frees the edge's links to the frames and surfaces on it.
        /// </summary>
        public void DeleteConnectivityInfo()
        {
            ClearConnectedEdgeFrames();
            ConnectedSurfaces.Clear();
        }

        /// <summary>
        /// The length along the edge's points.
        /// </summary>
        public double CalculateLength()
        {
            var points = GetEdgePoints() ?? new[] { StartLocation, EndLocation };
            double length = 0;
            for (int i = 1; i < points.Length; i++)
                length += points[i].DistanceTo(points[i - 1]);
            return length;
        }

        /// <summary>
        /// The unit vector from the start to the end.
        /// </summary>
        public Vector3d CalculateStartEndDirection()
        {
            return (EndLocation - StartLocation).Normalize();
        }

        /// <summary>
        /// The nodes the edge's ends are offset to.
        /// </summary>
        public NodeSt OsetNodeStart { get; } = new NodeSt();

        public NodeSt OsetNodeEnd { get; } = new NodeSt();

        /// <summary>
        /// The edge's points on the curved surface of its element (MeshEdges sets them).
        /// </summary>
        public Edgemesh EdgeMesh { get; set; }

        /// <summary>
        /// Whether the two edges are as long as each other (within the node position tolerance).
        /// </summary>
        public bool LengthIsEqual(Edge other)
        {
            return System.Math.Abs(CalculateLength() - other.CalculateLength()) <= ModelCenter.Settings.Nodes.PositionTolerance;
        }
    }

    /// <summary>
    /// An edge's points on a surface, with their places in the surface's parameters.
    /// </summary>
    public class Edgemesh
    {
        public Edgemesh(Edge edge)
        {
            Edge = edge;
        }

        public Edge Edge { get; }

        public Vector3d[] Points { get; private set; }

        public Vector2d[] UV { get; private set; }

        public void SetPoints(Vector3d[] points, ZENTEZO.SolidL.Surfaces.SurfaceBase surface)
        {
            Points = points;
            UV = surface.GetCoordUv(points);
        }
    }

    static class EdgeExtensions
    {
        public static Vector3d Copy(this Vector3d v) => v;

        public static double GetDistanceBetweenPoints(this Vector3d a, Vector3d b) => a.DistanceTo(b);

        /// <summary>
        /// A node on the surface at the location's place in the surface's parameters.
        /// </summary>
        public static NodeSt GetNodeAtPlane(this ZENTEZO.SolidL.Surfaces.SurfaceBase surface, Vector3d location)
        {
            return new NodeSt(surface.GetCoord(surface.GetCoordUv(new[] { location })[0]));
        }
    }
}
