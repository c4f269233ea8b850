namespace ZENTEZO.FiniteElements.Results
{
    public partial class FrameComboResult
    {
        /// <summary>
        /// Combined internal forces along the frame (Fx, Fy, Fz, Mx, My, Mz), built by createresult.
        /// </summary>
        private ResultCurve WorkingResultFx, WorkingResultFY, WorkingResultFz, WorkingResultMx, WorkingResultMy, WorkingResultMz;
    }
}
