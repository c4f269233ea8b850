using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.States
{
    public partial class FeaState
    {
        /// <summary>
        /// Name of the state; cases are matched to a state by this name (GetCasesForState).
        /// </summary>
        public string StateName { get; set; }
    }

    /// <summary>
    /// Helpers for choosing the cases an analysis state works on.
    /// </summary>
    public static class AnalyzeState
    {
        /// <summary>
        /// Leaves out the result cases that an analysis makes by itself (mode, buckling and time
        /// history results), keeping the cases the user defined.
        /// </summary>
        public static LoadCaseBase[] FreeOfAutoAnalysisCases(LoadCaseBase[] cases)
        {
            return cases.Where(x => !(x is ModalCaseResult || x is BucklingCaseResult || x is TimeHistoryResult)).ToArray();
        }
    }
}
