namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class BucklingCaseResult
    {
        /// <summary>
        /// Name of the load case whose forces the buckling analysis was made with.
        /// </summary>
        public string LoadCaseName { get; set; }
    }
}
