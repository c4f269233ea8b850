using ZENTEZO.Database;
using ZENTEZO.Database.Collections;
using ZENTEZO.Database.CrossApp;
using ZENTEZO.Database.Database;
using ZENTEZO.Display;
using ZENTEZO.Numerics.DataStructures;
using ZENTEZO.Structures.CoreStructures.Areas;
using ZENTEZO.Structures.Designs.Cfsmm;
using ZENTEZO.Database.Serialization;
using ZENTEZO.Numerics.Units;
using ZENTEZO.Numerics.Mathematic;  using ZENTEZO.Structures.ExtentionsNamespace;
using ZENTEZO.Structures.CoreStructures.Elements;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.CoreStructures.Sections;
using ZENTEZO.FiniteElements.Framing;
using ZENTEZO.Structures.Designs.Stee;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.Results.ReportEditors;
using ZENTEZO.Structures.Designs.Cold;
using ZENTEZO.Structures.DesingCodes.AiscTables;
using ZENTEZO.Database.ZentezoResult;
using ZENTEZO.Structures.Connections.Connectors.SteelConnectors.WelCons;
using ZENTEZO.Structures.Connections.Connectors.SteelConnectors.BoltCons;
using ZENTEZO.SolidL.Primitives;
using ZENTEZO.Database.Transactions;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.ZentezoTime;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.AnchorageStructures;
using ZENTEZO.Structures.Designs.Base;
using ZENTEZO.Structures.Designs;
using ZENTEZO.Structures.Computing;

namespace ZENTEZO.Structures.DesingCodes.AiscBases {
	/// <summary>
	/// Steel member designer for the load and resistance factor specification. SteelCodeBase
	/// reaches the design, earthquake and post-analysis load cases through the overrides below, and
	/// calls SetPreAnalysisParameters before the analysis runs.
	/// </summary>
	public class AiscLrdfDesigner : SteelCodeBase
	{
		public AiscScalerValues ScalarValues;
		/// <summary>
		/// Being internal, this constructor lets only code in this assembly create an instance
		/// without a structure and code group.
		/// </summary>
		internal AiscLrdfDesigner() { }
		public AiscLrdfDesigner(Structure yapı, CodeGroup group) { }

		public override ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance => null;

		public override CodeDesignerType DesignType => default;

		protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver) => null;
		internal LoadCaseBase[] CreateLoadsAfterAnalysis(Structure structure, Solver solver) => null;
		internal override LoadCombination[] CreateEarthQuakeCombination(float Dx, float Dy) => null;
		protected override void CalculateInner() { }
		protected override LoadCombination[] GetDesignCombinations_inner() => null;
		public override void SetPreAnalysisParameters() { }
	}

}
