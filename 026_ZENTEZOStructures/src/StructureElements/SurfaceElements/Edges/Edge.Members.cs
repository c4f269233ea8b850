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
    }
}
