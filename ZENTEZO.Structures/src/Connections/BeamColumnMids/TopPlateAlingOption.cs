namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Face of the column the top plate is aligned to.
    /// </summary>
    public enum TopPlateAlingOption
    {
        InternalFace,
    }
}
