namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Values of SpatialBasis as the code names them.
    /// </summary>
    public enum SpatialBasis
    {
        local,
        global,
    }
}
