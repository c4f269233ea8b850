using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnSplices
{
	/// <summary>
	/// Adds an end plate and a frame-end cut to the two columns inherited from ColumnSpliceBase.
	/// </summary>
	public class ColumnSpliceWeldPlate : ColumnSpliceBase
	{
		public ColumnSpliceWeldPlate()
		{

		}

		public PartPlateFrameEndRectangle EndPlate { get; set; }

		public CutFrameFrameEnd Cut { get; set; }

		public override void SetPartsInner()
		{
		}

		public override void SetDefaults()
		{
		}
	}

	/// <summary>
	/// Every subclass inherits the "COLUMNSPLICE" type key unless it overrides ConnectionType.
	/// </summary>
	public abstract class ColumnSpliceBase : Connection
	{
		public ColumnSpliceBase()
		{
		}

		/// <summary>
		/// Returning true lists every column splice, ColumnSpliceWeldPlate included, in the menu.
		/// </summary>
		public override bool IsVisibleForMenü()
		{
			return true;
		}

		public override string ConnectionType
		{
			get { return "COLUMNSPLICE"; }
		}

		public override void CreateSampleConnection()
		{

		}

		public void CreateConnection(SteelColumn kolon1, SteelColumn kolon2)
		{

		}

		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return null;
		}

		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			return true;
		}



		public SteelColumn Column2 { get; set; }
		public SteelColumn Column1 { get; set; }

		protected override ConnectionFemModelInfo GetFemModelInfoInner() { return null; }

		public override void SetPartsInner() { }
	}
}
