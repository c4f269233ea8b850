using System.Linq;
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

        /// <summary>
        /// The ratio of the demand to what the code allows (SafeFactor), and to the available
        /// strength itself.
        /// </summary>
        public double CapacityRatio => SafeFactor;

        public double OriginalCapacityRatio { get; set; }

        /// <summary>
        /// The largest ratio of the result's parts (the result's own where it has none).
        /// </summary>
        public double allratio => DesignParts?.Max(p => p.SafeFactor) ?? SafeFactor;

        public ResultState ResultState => SafeFactor > 1 ? ResultState.Critic : ResultState.Safe;

        /// <summary>
        /// A part of the result: a result without parts is its own one part.
        /// </summary>
        public DesignResultPart this[int index] => DesignParts?[index] ?? new DesignResultPart { SafeFactor = SafeFactor };
    }

    public enum ResultState
    {
        Safe,
        Critic,
    }

    /// <summary>
    /// The load combinations a frame's design takes: all, only those listed, or all but those.
    /// </summary>
    public class DesignCriterium
    {
        public enum LoadCombinationSelectionState
        {
            All,
            Include,
            Exclude,
        }

        public LoadCombinationSelectionState State { get; set; }

        public System.Collections.Generic.List<string> LoadCombinationsToDesign { get; } = new System.Collections.Generic.List<string>();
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
