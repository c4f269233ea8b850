using System.Collections.Generic;
using FeMesher;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public abstract partial class Edge
    {
        /// <summary>
        /// Nodes inserted on the edge between its ends.
        /// </summary>
        public List<NodeSt> MidNodes { get; } = new List<NodeSt>();

        /// <summary>
        /// The surfaces the edge borders.
        /// </summary>
        List<SurfaceElement> ConnectedSurfaces = new List<SurfaceElement>();

        /// <summary>
        /// The element whose outline holds this edge.
        /// </summary>
        object CurrentParent => parent?.parentelement;

        /// <summary>
        /// Redraws the edge so its joint display follows the node states.
        /// </summary>
        void ProbeShowFiniteElementJoints()
        {
            CreateEntity();
        }

        /// <summary>
        /// Inserts a node at the location on the edge, joined to the element.
        /// </summary>
        NodeSt AddMidNode_(ref Vector3d location, StructureElement edgeparent)
        {
            var node = new NodeSt(location);
            if (edgeparent != null)
            {
                node.AddStructureElement(edgeparent);
            }
            MidNodes.Add(node);
            return node;
        }

        /// <summary>
        /// Whether the location lies on the straight edge (within 0.05).
        /// </summary>
        bool isNodeInEdge(Vector3d location, StructureElement edgeparent)
        {
            var v = Mesher.FindClosestPointToCurve(SN.Location, EN.Location, location, true);
            return v.DistanceFrom(location) <= 0.05;
        }

        /// <summary>
        /// Moves the end nodes onto the plane.
        /// </summary>
        public void Aling(PlaneD plane)
        {
            SN?.SetLocation(plane.ClosestPointTo(SN.Location));
            EN?.SetLocation(plane.ClosestPointTo(EN.Location));
        }

        /// <summary>
        /// Gives the edge its end nodes where it has none (always new ones with isnewnodecreate)
        /// and joins them to the element.
        /// </summary>
        public void CreateEdgeStartAndNode(bool isnewnodecreate, StructureElement parentelement)
        {
            if (isnewnodecreate || SN == null)
                SN = new NodeSt(StartLocation);
            if (isnewnodecreate || EN == null)
                EN = new NodeSt(EndLocation);
            if (parentelement != null)
            {
                SN.AddStructureElement(parentelement);
                EN.AddStructureElement(parentelement);
            }
            // The end nodes know the edges before and after them along the wire (round a wire
            // that closes on itself).
            if (parent != null && parent.edges.IndexOf(this) is var i && i >= 0)
            {
                var wireedges = parent.edges;
                int n = wireedges.Count;
                bool closes = n > 1 && wireedges[n - 1].EndLocation.DistanceTo(wireedges[0].StartLocation) < 0.001;
                SN.SetPreviousEdge(i > 0 ? wireedges[i - 1] : closes ? wireedges[n - 1] : null);
                SN.SetNextEdge(this);
                EN.SetPreviousEdge(this);
                EN.SetNextEdge(i < n - 1 ? wireedges[i + 1] : closes ? wireedges[0] : null);
            }
        }

        NodeSt _addNodeToEdge(Vector3d location, StructureElement edgeparent)

        {
            return AddMidNode_(ref location, edgeparent);
        }
    }
}
