using System.Collections.Generic;
using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.Structures.DesingCodes
{
    // The storey masses, state and warnings of an earthquake code's run.
    public abstract partial class EartQuakeCodeBase
    {
        /// <summary>
        /// The storey masses the code last worked with (Structure.CalculateMass).
        /// </summary>
        public Mass Mass { get; protected set; }

        public string Name { get; set; }

        protected Structure Structure => Yapı;

        /// <summary>
        /// The state of the analysis the code designs from (GetState); null before an analysis.
        /// </summary>
        protected FeaState State => STSolver == null ? null : GetState();

        /// <summary>
        /// The analysis takes the ground's acceleration at the base (a time history).
        /// </summary>
        public bool WillContainBaseAcceleration { get; set; }

        public List<string> Warnings { get; } = new List<string>();

        protected void CreateWarning(string text) => Warnings.Add(text);
    }
}
