namespace ZENTEZO.Structures.Connections.ColumnBeam.Template
{
    /// <summary>
    /// Kind of beam-to-column joint a template is made for; the code names no value.
    /// </summary>
    public enum BeamToColumnType
    {
    }
}
