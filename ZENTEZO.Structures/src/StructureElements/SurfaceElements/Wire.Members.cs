using System;
using System.Collections.Generic;
using System.Linq;
using Edge = ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.Edge;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class Wire
    {
        /// <summary>
        /// The wire's edges in order (the constructor and the edit methods fill it).
        /// </summary>
        public List<Edge> edges
        {
            get => edgelist;
            set { edgelist = value; value?.ForEach(e => e.parent = this); }
        }

        List<Edge> edgelist = new List<Edge>();

        Guid guid;

        /// <summary>
        /// An empty wire, and the wire's plane, edge list and end points as a face's loop gives them.
        /// </summary>
        public Wire() : this(new Edge[0])
        {
        }

        public ZENTEZO.Graphics.PlaneD Plane { get; set; }

        public List<Edge> EdgeList
        {
            get => edges;
            set { edges = value; value.ForEach(e => e.parent = this); }
        }

        public ZENTEZO.Graphics.Vector3d Start { get; set; }

        public ZENTEZO.Graphics.Vector3d End { get; set; }

        /// <summary>
        /// The edges as an array (SurfaceElement reads them so).
        /// </summary>
        public Edge[] Edges => edges.ToArray();

        /// <summary>
        /// A wire of copies of the edges that keep the same end nodes.
        /// </summary>
        internal Wire CreateClone()
        {
            return new Wire(edges.Select(e =>
            {
                var copy = e.CreateCopy();
                copy.StartNode = e.StartNode;
                copy.EndNode = e.EndNode;
                return copy;
            }).ToArray());
        }

        /// <summary>
        /// Frees the edges' end nodes from the element they bound and from the edges.
        /// </summary>
        public void DeleteEdgeStartAndNode()
        {
            foreach (var edge in edges)
            {
                if (parentelement != null)
                {
                    edge.StartNode?.RemoveStructureElement(parentelement);
                    edge.EndNode?.RemoveStructureElement(parentelement);
                }
                edge.StartNode = null;
                edge.EndNode = null;
            }
        }
    }
}
