namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Values of EdgeConstraintElimination as the code names them.
    /// </summary>
    public enum EdgeConstraintElimination
    {
        OnConstraint,
    }
}
