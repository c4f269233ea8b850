namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Force results of a frame for every case of a design combination, at the frame's result
    /// locations; the design code turns it into analysis infos (FrameInfoCreaterHelper).
    /// </summary>
    public class DesignCombinationMultiResult
    {
    }
}
