using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.FiniteElements
{
    public partial class LoadManager
    {
        /// <summary>
        /// Ids given to the overlay, concentrated, distributed and increase loads defined so far.
        /// </summary>
        public List<int> existedoverlaysiddefinitions = new List<int>();
        public List<int> existedconcentratedloadiddefinitions = new List<int>();
        public List<int> existeddistribuitedloadiddefinitions = new List<int>();
        public List<int> existedincreasediddefinitions = new List<int>();

        /// <summary>
        /// The analysis states of the registered cases, the default state first.
        /// </summary>
        public FeaState[] States
        {
            get
            {
                return new[] { FeaState.defaultstate }.Concat(LoadCases.Select(x => x.ContainingFeaState)).Where(x => x != null).Distinct().ToArray();
            }
        }

        /// <summary>
        /// Cases of the given type that belong to the given analysis state.
        /// </summary>
        public LoadCase[] GetLoadCase(LoadCaseType tip, FeaState state)
        {
            return GetLoadCase(tip).Where(x => x.ContainingFeaState == state).ToArray();
        }
    }
}
