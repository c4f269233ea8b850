using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.Structures.DesingCodes
{
    // The earthquake results (storey drift, torsion, element drift) are made for one response
    // spectrum case in one direction.
    public abstract partial class DesignResult
    {
        /// <summary>
        /// The response spectrum case the result was worked out for.
        /// </summary>
        public LoadCaseResponseSpectrumBZ SpectrumCase { get; }

        /// <summary>
        /// The direction of that case.
        /// </summary>
        public CaseDirection CaseDirection { get; }

        protected DesignResult(LoadCaseResponseSpectrumBZ load, CaseDirection dir)
        {
            SpectrumCase = load;
            CaseDirection = dir;
        }
    }
}
