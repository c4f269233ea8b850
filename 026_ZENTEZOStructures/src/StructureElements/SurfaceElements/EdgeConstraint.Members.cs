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
    }
}
