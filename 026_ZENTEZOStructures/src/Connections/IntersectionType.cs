namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Result type of ConnectionCreateHelper's list comparison; the code names no value.
    /// </summary>
    public enum IntersectionType
    {
    }
}
