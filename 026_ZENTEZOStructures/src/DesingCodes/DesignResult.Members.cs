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

        /// <summary>
        /// The cases the result was worked out for, each at its place along the element.
        /// </summary>
        public System.Collections.Generic.List<DesignResultCase> ResultCases { get; } = new System.Collections.Generic.List<DesignResultCase>();

        protected DesignResult(LoadCaseResponseSpectrumBZ load, CaseDirection dir)
        {
            SpectrumCase = load;
            CaseDirection = dir;
        }
    }

    /// <summary>
    /// A case a design result was worked out for: its place along the element, as a share of the
    /// element's length (0 at the start, 1 at the end).
    /// </summary>
    public class DesignResultCase
    {
        public float RelativeDistance;
    }
}
