namespace ZENTEZO.Structures.Alings.PositionConstarints
{
    /// <summary>
    /// Kind of a constraint plane (the code names no value).
    /// </summary>
    public enum PlaneType
    {
    }
}
