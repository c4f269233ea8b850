namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// CutBeambeamDock as the code names it; the code names no value.
    /// </summary>
    public enum CutBeambeamDock
    {
    }
}
