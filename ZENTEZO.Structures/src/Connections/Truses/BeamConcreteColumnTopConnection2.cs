using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
	/// <summary>
	/// Beam joint on a column top. It builds a column top plate, a bottom plate carrying an anchor
	/// group, and a cut on the column frame.
	/// </summary>
	public partial class BeamConcreteColumnTopConnection2 : Connection
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BeamConcreteColumnTopConnection2()
		{


		}
		
		/// <summary>
		/// Only stores the frames. This must be called before SetPartsInner, which reads both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateConnection(Frame column, Frame bottom)
		{
			this.Column = column;
			this.BottomFrame = bottom;
			SetConnectionStructureElements(column, bottom);
		}
		
		public Frame Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public Frame BottomFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		
		public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public TrussBottomPlate TrussBottomPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		
		public AnchorFoundBasePlate Anchor { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{
			// Sizes not set come from the column's and the beam's sections.
			this.SetColumnTopPlateDefaults(this.Column, this.BottomFrame);
			// The plate is turned half about its X axis (Y to -Y, its normal to -Z): it still lies
			// flat on the column top.
			this.ColumnTopPlate = new PartPlateFrameEndRectangle(this.Column, this.PlateWidth.Value, this.PlateLength.Value,this.PlateThikness.Value,this.Color).LocalToAbsolute(new PlacementFrame(new Vector3d(0,0,0),new Vector3d(1,0,0),new Vector3d(0,-1,0)));
			this.TrussBottomPlate = new TrussBottomPlate(this.BottomFrame, this.BottomPlateWidth.Value, this.BottomPlateThk.Value, this.Color, false);
			// Flat under the beam's bottom flange.
			this.TrussBottomPlate.LayUnderFlange(this.BottomFrame);

			this.TrussBottomPlate.AckPlatedirectionMax();
			// From the beam's end on the column.
			this.TrussBottomPlate.SetPlateLengthofset(this.BottomPlateLength.Value,this.Column.DistanceToAxis(this.BottomFrame.DrawEnd) < this.Column.DistanceToAxis(this.BottomFrame.DrawStart));
			// The cut spans the bottom frame's own plate tolerance along Y.
			this.TrussBottomPlate.SetBeforCutframe(new PlacementFrame(this.BottomFrame), new PlacementFrame(this.BottomFrame).Translate(this.BottomFrame.YAxis * this.BottomFrame.PlateTolerans.Value));
			// The anchors hold the bottom plate and the top plate to the column: M20, 2 by 2 until
			// set, laid out on the top plate as a column base's (AnchorFoundBasePlateBox).
			this.Anchor = this.Anchor as AnchorFoundBasePlateBox ?? new AnchorFoundBasePlateBox(20, 2, 2);
			// Their foundation slot holds a foundation only (the anchors read it as one): a column is none.
			(this.Anchor.foundation, this.Anchor.AncHorParts, this.Anchor.Plates[0]) = (this.Column is StructureElements.Foundation.IFoundation ? this.Column : null, new IContainModel[] { this.TrussBottomPlate }, this.ColumnTopPlate);


			// Offset by the negated plate thickness. The cut must exist before SetConstraint,
			// which writes to it.
			this.ColumnCut = new CutFrame(this.Column,this.ColumnTopPlate,-this.PlateThikness.Value + this.CutColumnUnderBeam(this.ColumnTopPlate, this.Column, this.BottomFrame), true);
			this.CreateCut();
			// Registers the cut against Column under the name "Column".
			this.SetConstraint(new ConctraintFeedBack());
			
			createstiffener();
			this.CreateWeld();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createstiffener()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateWeld()
		{
			// The beam welded to its bottom plate; the plates are anchored to the concrete.
			new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new IContainModel[] { this.BottomFrame }, this.TrussBottomPlate);
		}
		
		public CutFrame ColumnCut { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateCut()
		{
			// The column cut at its top plate's underside, where ColumnCut puts its end.
			this.Parts.Add(new CutFrameElementPlane(this.Column, this.ColumnTopPlate, true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
			this.ColumnCut.Frame = this.Column;
			this.ColumnCut.ToolityTextAdd($"<font color='Yellow'>Frame Cut</font>",CutFrame.ResultTextMeassage.CutStatus);
			feedback.Add(ColumnCut,Column,nameof(Column));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CreateSampleConnection()
		{
			this.SetSampleParameters(10, 10, 10, 20, 60, 500, 20, 500, 20,null);
		}

		#region Construction
		public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "Beam ile Betonarme Kolon Üst Birleşim"; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			// Returns null, so callers receive no FEM model info from this connection.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return new[] { GetConstructorParameter(this.Column), GetConstructorParameter(this.BottomFrame) };
		}

		/// <summary>
		/// Made on the column and the beam lying on its top, in that order, with its defaults;
		/// false when either is missing or the first is no column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			if (parameters == null || parameters.Length < 2 || !(GetParameter(parameters[0]) is Column column) || !(GetParameter(parameters[1]) is Frame bottom))
				return false;
			this.CreateConnection(column, bottom);
			this.SetDefaults();
			this.SetParts();
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDefaults()
		{
			base.SetDefaults();
			this.PlateThkInDim = 35;
			this.PlateWidthInDim = 0.25;
			// Length is taken from the width as it stands after the base defaults, e.g. width 100
			// gives 420. Later width changes do not update it.
			this.PlateLength.Value = this.PlateWidth.Value * 4.2;
		}
		#endregion Construction
	}
}
