/*
 * Builds a joint where one beam rests on a concrete column's top plate. CreateConnection stores
 * the two members. SetPartsInner sizes the plates from their sections, lays a bottom plate under
 * the beam and anchors it to the column. It then has CreateCut make ColumnCut and the plane cut
 * before SetConstraint reads ColumnCut and ColumnTopPlate, and it welds the beam last.
 * CreateWithConcturcutionparameters accepts only a ConcreteColumn as its first parameter.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
	public partial class BeamCutConcreteColumnTopConnection : Connection
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BeamCutConcreteColumnTopConnection()
		{
            
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateConnection(ConcreteColumn column, Frame bottom)
		{
			this.Column = column;
			this.BottomFrame = bottom;
			SetConnectionStructureElements(column, bottom);
		}
		
		/// <summary>
		/// Typed ConcreteColumn, so CreateWithConcturcutionparameters turns down any other kind of
		/// column.
		/// </summary>
		public ConcreteColumn Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public Frame BottomFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		
		public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public TrussBottomPlate TrussBottomPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		/// <summary>
		/// Made afresh on each SetPartsInner from the column and the bottom plate.
		/// </summary>
		public AnchorFoundBasePlate Anchor { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{
			// Sizes not set come from the column's and the beam's sections.
			this.SetColumnTopPlateDefaults(this.Column, this.BottomFrame);
			this.ColumnTopPlate = new PartPlateFrameEndRectangle(this.Column, this.PlateWidth.Value, this.PlateLength.Value, this.PlateThikness.Value,this.Color);
			this.TrussBottomPlate = new TrussBottomPlate(this.BottomFrame, this.BottomPlateWidth.Value, this.BottomPlateThk.Value, this.Color, false);
			// Flat under the beam's bottom flange.
			this.TrussBottomPlate.LayUnderFlange(this.BottomFrame);
			this.TrussBottomPlate.AckPlatedirectionMax();
			// The offset side is fixed at false here rather than picked by which beam end is
			// nearer the column axis.
			this.TrussBottomPlate.SetPlateLengthofset(this.BottomPlateLength.Value, false);
			this.TrussBottomPlate.SetBeforCutframe(new PlacementFrame(this.BottomFrame), new PlacementFrame(this.BottomFrame).Translate(this.BottomFrame.YAxis * (BottomFrame.PlateTolerans.Value)));
			// The anchors hold the bottom plate to the column, as in the other column-top joints.
			this.Anchor=new AnchorFoundBasePlate(this.Column, this.TrussBottomPlate);

			// CreateCut must come before SetConstraint: it assigns ColumnCut, which SetConstraint
			// dereferences.
			CreateCut();
			this.SetConstraint(new ConctraintFeedBack());
			this.CreateWeld();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateWeld()
		{

			
			
			// The beam welded to its bottom plate; the plates are anchored to the concrete.
			new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { this.BottomFrame }, this.TrussBottomPlate);
		}

		/// <summary>
		/// The column's cut under its top plate.
		/// </summary>
		public CutFrame ColumnCut { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateCut()
		{
			// The cut level is what CutColumnUnderBeam returns less the top plate's thickness: 60
			// returned with a 50 thick plate puts it at 10.
			this.ColumnCut = new CutFrame(this.Column, this.ColumnTopPlate, -this.PlateThikness.Value + this.CutColumnUnderBeam(this.ColumnTopPlate, this.Column, this.BottomFrame), true);
			// The column cut at its top plate's underside, where ColumnCut puts its end.
			this.Parts.Add(new CutFrameElementPlane(this.Column, this.ColumnTopPlate, true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
			this.ColumnCut.Frame = this.Column;
			this.ColumnCut.ToolityTextAdd($"<font color='Yellow'>Frame Cut</font>", CutFrame.ResultTextMeassage.CutStatus);
			feedback.Add(ColumnCut, this.Column, nameof(Column));

			// The top plate takes the column's beta angle; this runs after the plate and its cut
			// were made.
			ColumnTopPlate.BetaAngle = Column.BetaAngle;
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CreateSampleConnection()
		{
			this.SetSampleParameters(10, 10, 10, 20, 60, 500, 20, 500, 20,null);

		}

		#region Construction
		public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "Beamı Betonarme Kolu Bağlantısı"; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			
			// Returns the column and the beam in the order CreateWithConcturcutionparameters reads
			// them back.
			return new[] { GetConstructorParameter(this.Column), GetConstructorParameter(this.BottomFrame) };
		}

		/// <summary>
		/// Made on the concrete column and the beam lying on its top, in that order, with its
		/// defaults; false when either is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			// A missing list, fewer than two entries, a first parameter that is no ConcreteColumn
			// or a second that is no Frame each give false before anything is stored.
			if (parameters == null || parameters.Length < 2 || !(GetParameter(parameters[0]) is ConcreteColumn column) || !(GetParameter(parameters[1]) is Frame bottom))
				return false;
			this.CreateConnection(column, bottom);
			// Defaults go in before SetParts so the plate sizes SetPartsInner reads are filled.
			this.SetDefaults();
			this.SetParts();
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDefaults()
		{
			base.SetDefaults();
			// Set after base.SetDefaults, so these two values replace whatever the base assigned
			// to them.
			this.PlateThkInDim = 50;
			this.PlateWidthInDim = 400;
		}
		

		
		#endregion Construction
	}
}
