using ZENTEZO.FiniteElements.LimitStates;

namespace ZENTEZO.Structures
{
    // The results the design codes leave on the structure (CodeDesigner.RunDesign).
    public partial class Structure
    {
        /// <summary>
        /// The results of the structure's analysis and design runs.
        /// </summary>
        public StructureResults Results { get; } = new StructureResults();
    }

    /// <summary>
    /// Results a structure keeps from its analysis and design runs.
    /// </summary>
    public class StructureResults
    {
        /// <summary>
        /// The detailed limit-state results of the last design run; each run starts a new one.
        /// </summary>
        public DetailLimitStates DetailedAnalysisResults { get; set; }
    }
}
