namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// Whether a frame is taken as a column or as a beam (its capacities and lengths by that role).
    /// </summary>
    public enum ColumnBeamOrderType
    {
        Column,
        Beam
    }
}
