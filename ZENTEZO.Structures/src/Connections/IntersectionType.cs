namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// How two lists meet in ConnectionCreateHelper's comparison: no item in common, some in
    /// common, or the same items.
    /// </summary>
    public enum IntersectionType
    {
        None,
        Intersect,
        Equal,
    }
}
