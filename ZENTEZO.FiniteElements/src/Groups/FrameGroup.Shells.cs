namespace ZENTEZO.FiniteElements.Groups
{
    public partial class FrameGroup
    {
        /// <summary>
        /// Size of the load mesh made next to the group, across its local y and z axes.
        /// </summary>
        public double MeshsizeY { get; set; }
        public double MeshsizeZ { get; set; }

        /// <summary>
        /// Distance under which two points on the group count as one.
        /// </summary>
        public double CriticalLenght { get; set; }

        /// <summary>
        /// End node A (Node1) of the group when the node lies on it (closer than CriticalLenght),
        /// else null.
        /// </summary>
        public NodeFE NodeAHaveName(NodeFE node)
        {
            return Node1 != null && (Node1.Position - node.Position).Length <= CriticalLenght ? Node1 : null;
        }

        /// <summary>
        /// End node B (Node2) of the group when the node lies on it, else null.
        /// </summary>
        public NodeFE NodeBHaveName(NodeFE node)
        {
            return Node2 != null && (Node2.Position - node.Position).Length <= CriticalLenght ? Node2 : null;
        }
    }
}
