namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public abstract partial class LoadCaseBase
    {
        /// <summary>
        /// Stiffness state of the frame elements the case is analysed with.
        /// </summary>
        public TotalAnalysisState TotalAnalysisState { get; set; } = new TotalAnalysisState();
    }

    public abstract partial class LoadCase
    {
        /// <summary>
        /// True when frames loaded in this case are limited in compression (tension-only members).
        /// </summary>
        public bool IsCompressionLimitCase { get; set; }

        /// <summary>
        /// The case whose loads act on the element in this case (itself; a staged case's stages
        /// take their main case's; null for none).
        /// </summary>
        internal virtual LoadCase LoadsOf(FiniteElement element)
        {
            return this;
        }
    }
}
