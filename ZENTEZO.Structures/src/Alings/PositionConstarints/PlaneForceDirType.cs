namespace ZENTEZO.Structures.Alings.PositionConstarints
{
    /// <summary>
    /// Values of PlaneForceDirType as the code names them.
    /// </summary>
    public enum PlaneForceDirType
    {
        Enuzak,
        Plane,
    }
}
