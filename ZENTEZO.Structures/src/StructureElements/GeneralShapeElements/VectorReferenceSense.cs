namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    /// <summary>
    /// Values of VectorReferenceSense as the code names them.
    /// </summary>
    public enum VectorReferenceSense
    {
        CENTER2D,
        NORMAL,
    }
}
