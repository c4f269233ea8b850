namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Values of ConnectionElementTpye as the code names them.
    /// </summary>
    public enum ConnectionElementTpye
    {
        PlaneSolidCut,
        RodOpening,
    }
}
