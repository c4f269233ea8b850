namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    /// <summary>
    /// What holds an edge constraint; Foundation is a support by the foundation.
    /// </summary>
    public enum ConstraintsType
    {
        Foundation,
    }

    public partial class EdgeConstraint
    {
        public ConstraintsType ConstraintType { get; set; }

        /// <summary>
        /// How the constraint holds its edge, and the edge's place in SurfaceElement.GetAllEdges.
        /// </summary>
        public EdgeBoundStatu BoundStatu { get; set; }

        public int EdgeIndex { get; set; }

        /// <summary>
        /// Frees the constraint's nodes of it.
        /// </summary>
        public void DeleteConnectivityInfo()
        {
            foreach (var node in Nodes)
                node?.edgeconstraints.Remove(this);
            isdeleted = true;
        }
    }
}
