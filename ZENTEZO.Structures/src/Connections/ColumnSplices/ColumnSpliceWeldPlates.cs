using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnSplices
{
	/// <summary>
	/// Adds an end plate, welded to both, and a frame-end cut to the two columns inherited from
	/// ColumnSpliceBase.
	/// </summary>
	public class ColumnSpliceWeldPlate : ColumnSpliceBase
	{
		public ColumnSpliceWeldPlate()
		{

		}

		public PartPlateFrameEndRectangle EndPlate { get; set; }

		public CutFrameFrameEnd Cut { get; set; }

		/// <summary>
		/// The plate of its defaults on the lower column's top, the upper column standing on it,
		/// welded to both columns.
		/// </summary>
		public override void SetPartsInner()
		{
			EndPlate = new PartPlateFrameEndRectangle("CSW.EndPlate", Column1, Utility.ReferanceSide.H1);
			AddConnectionElementsInner(EndPlate);
			EndPlate.SetDefault();
			new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Column1, Column2 }, EndPlate);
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

		/// <summary>
		/// The splice of the lower column (kolon1) and the one standing on it (kolon2).
		/// </summary>
		public void CreateConnection(SteelColumn kolon1, SteelColumn kolon2)
		{
			Column1 = kolon1; Column2 = kolon2;
			SetConnectionStructureElements(kolon1, kolon2);
			SetParts();
			SetDefaults();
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
