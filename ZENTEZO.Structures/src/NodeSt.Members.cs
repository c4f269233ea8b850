using System.Linq;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;

namespace ZENTEZO.Structures
{
    // Members of NodeSt that the model (story assignment, elements, edges) uses.
    public partial class NodeSt
    {
        /// <summary>
        /// The node's position (as NodeLocation).
        /// </summary>
        public Vector3d positionallocation { get => NodeLocation; set => NodeLocation = value; }

        /// <summary>
        /// The level the node lies on, and the story name and number it takes from it.
        /// </summary>
        public Level storyofsst { get; set; }

        public string storyname { get; set; }

        public int storyno { get; set; }

        /// <summary>
        /// The node's height in the building: its level's base height plus its own z.
        /// </summary>
        public double global_z_dir { get; set; }

        /// <summary>
        /// The node's supports and the constraints its edges put on it.
        /// </summary>
        public NodeConstraint NodeConstraints { get; set; } = new NodeConstraint();

        /// <summary>
        /// Moves the node to the position.
        /// </summary>
        public void SetLocation(Vector3d location)
        {
            NodeLocation = location;
        }

        /// <summary>
        /// Registers the element on the node.
        /// </summary>
        public void AddConnectedElements(StructureElement element)
        {
            AddStructureElement(element);
        }

        /// <summary>
        /// The element is one of the node's elements.
        /// </summary>
        public bool IsOnElement(StructureElement element)
        {
            return StructureElements.Contains(element);
        }

        /// <summary>
        /// The elements meeting the node: those ending on it, and its structure's frames whose
        /// span passes through it.
        /// </summary>
        public System.Collections.Generic.List<NodeNeighbour> Neighbours
        {
            get
            {
                var structure = StructureElements.Select(e => e.Structure).FirstOrDefault(s => s != null);
                var passing = structure?.Elements.OfType<StructureElements.Frames.Frame>().Where(f => !StructureElements.Contains(f) && f.Length > 0
                    && (f.Start + (f.End - f.Start) * System.Math.Max(0, System.Math.Min(1, (NodeLocation - f.Start).Dot(f.End - f.Start) / (f.End - f.Start).Dot(f.End - f.Start)))).DistanceTo(NodeLocation) <= Structure.NodeTolerance);
                return StructureElements.Concat(passing ?? Enumerable.Empty<StructureElement>()).Select(e => new NodeNeighbour { Node = this, Element = e }).ToList();
            }
        }

        /// <summary>
        /// Some element still uses the node (elements marked deleted do not count).
        /// </summary>
        public bool Employed(double ofset)
        {
            return StructureElements.Any(d => !d.Deleted);
        }

        /// <summary>
        /// The node stands on the ground: it is tied to a foundation, or a column is supported
        /// at it.
        /// </summary>
        public bool IsZeminNode => IsConnectedFoundation() || StructureElements.OfType<StructureElements.Frames.ColumnShapeFrameBase>()
            .Any(c => c.StartNode == this ? !c.Start_Restrain.IsFree : c.EndNode == this && !c.End_Restrain.IsFree);

        /// <summary>
        /// The resultant of the loads on the node, and the surface regions it bounds.
        /// </summary>
        public ZENTEZO.FiniteElements.ResultantLoadForce resultant = new ZENTEZO.FiniteElements.ResultantLoadForce();

        public List<SurfaceElement> regions = new List<SurfaceElement>();

        /// <summary>
        /// A mark the surfaces' bound walks and copies put on the node.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// The edges of a wire that end at and start from the node (the wire's edges set them).
        /// </summary>
        public Edge PreviousEdge { get; private set; }

        public Edge NextEdge { get; private set; }

        public void SetPreviousEdge(Edge edge) => PreviousEdge = edge;

        public void SetNextEdge(Edge edge) => NextEdge = edge;

        /// <summary>
        /// The end node of the edge that starts from this node.
        /// </summary>
        public NodeSt NextNode => NextEdge?.EndNode;

        public Vector3d PositionV3d => NodeLocation;

        /// <summary>
        /// A node the mesh of a surface adds on its edges.
        /// </summary>
        public bool IsMeshNewNode { get; set; }

        /// <summary>
        /// The elements joined at the node.
        /// </summary>
        public List<StructureElement> ConnectedElements => structureElements;

        /// <summary>
        /// Frees the node from its links and edge constraints.
        /// </summary>
        public void DeleteConnectivityInfo()
        {
            RemoveLinks(Links);
            edgeconstraints.Clear();
        }

        /// <summary>
        /// The displacement the node is given (summed over the calls).
        /// </summary>
        public Vector3d ImposedDisplacement { get; private set; }

        public void AddDisplacmentConstraint(double x, double y, double z)
        {
            ImposedDisplacement = ImposedDisplacement + new Vector3d(x, y, z);
        }
    }

    /// <summary>
    /// An element meeting a node.
    /// </summary>
    public class NodeNeighbour
    {
        public NodeSt Node { get; set; }

        public StructureElement Element { get; set; }
    }
}
