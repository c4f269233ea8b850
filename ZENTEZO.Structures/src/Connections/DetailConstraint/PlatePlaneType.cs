namespace ZENTEZO.Structures.Connections.DetailConstraint
{
    /// <summary>
    /// Which plane of a plate a constraint uses; the code names no value.
    /// </summary>
    public enum PlatePlaneType
    {
    }
}
