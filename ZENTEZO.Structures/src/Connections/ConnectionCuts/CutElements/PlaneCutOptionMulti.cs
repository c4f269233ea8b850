namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    /// <summary>
    /// Values of PlaneCutOptionMulti as the code names them.
    /// </summary>
    public enum PlaneCutOptionMulti
    {
        plane,
        partialrayparallel,
    }
}
