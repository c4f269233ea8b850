/*
 * Supplies the AISC designer's load handling: the design combinations it reports are exactly those
 * returned by the base class's GetDesignCombinations, and this part also holds the designer's
 * scalar values.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Properties;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.DesingCodes.AiscBases {
	public partial class AiscLrdfDesigner : AISC360_16DesignCodeBase
	{
		/// <summary>
		/// Public, non-readonly field, so any caller can read or replace it directly.
		/// </summary>
		public AiscScalerValues ScalarValues;
		internal LoadCaseBase[] CreateLoadsAfterAnalysis(Structure structure, Solver solver) => null;
		/// <summary>
		/// The structure's combinations meant for design.
		/// </summary>
		protected override LoadCombination[] GetDesignCombinations_inner() => base.GetDesignCombinations();
		public override void SetPreAnalysisParameters() { }
	}

}
