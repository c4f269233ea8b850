namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Values of PlaneLevelType as the code names them.
    /// </summary>
    public enum PlaneLevelType
    {
        OnPlane,
    }
}
