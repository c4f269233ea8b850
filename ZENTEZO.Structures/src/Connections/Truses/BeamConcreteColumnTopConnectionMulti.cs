/*
 * Builds a column-top joint for a column and one or more beams resting on it. CreateConnection
 * stores the column and the beam array and registers all of them, column first. SetPartsInner then
 * sizes and places the column's top plate and a bottom plate under the first beam, and ties the
 * anchors, the column cut and the weld to those plates; it reads no beam past the first.
 * CreateWithConcturcutionparameters collects the beams from the creator parameters, then runs
 * CreateConnection, SetDefaults and SetParts in that order, so the plate sizes exist before the
 * parts are built.
 */
using System.Linq;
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
	public partial class BeamConcreteColumnTopConnectionMulti : Connection
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BeamConcreteColumnTopConnectionMulti()
		{
            
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateConnection(Frame column, params Frame[] bottom)
		{
			this.Column = column;
			this.BottomFrame = bottom;
			// The column and every beam go in as one array, column at index 0: with beams A and B
			// it passes [column, A, B].
			SetConnectionStructureElements(new[] { column }.Concat(bottom).ToArray());
		}

		
		public Frame Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		/// <summary>
		/// Every part in this class is built from element 0 only, so the array needs at least one
		/// beam; the rest are only registered as structure elements.
		/// </summary>
		public Frame[] BottomFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		
		public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public TrussBottomPlate TrussBottomPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		
		/// <summary>
		/// An existing AnchorFoundBasePlateBox survives a rebuild of the parts; any other value is
		/// replaced in SetPartsInner.
		/// </summary>
		public AnchorFoundBasePlate Anchor { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{
			// Sizes not set come from the column's and the beam's sections.
			this.SetColumnTopPlateDefaults(this.Column, this.BottomFrame[0]);
			this.ColumnTopPlate = new PartPlateFrameEndRectangle(this.Column, this.PlateWidth.Value, this.PlateLength.Value, this.PlateThikness.Value, this.Color);
			this.TrussBottomPlate = new TrussBottomPlate(this.BottomFrame[0], this.BottomPlateWidth.Value , this.BottomPlateThk.Value, this.Color, false);
			// Flat under the beam's bottom flange.
			this.TrussBottomPlate.LayUnderFlange(this.BottomFrame[0]);
			this.TrussBottomPlate.AckPlatedirectionMax();
			// From the first beam's end on the column.
			this.TrussBottomPlate.SetPlateLengthofset(this.BottomPlateLength.Value, this.Column.DistanceToAxis(this.BottomFrame[0].DrawEnd) < this.Column.DistanceToAxis(this.BottomFrame[0].DrawStart));
		
			// The cut frames are the first beam's placement and the same placement moved along its
			// Y axis by that beam's plate tolerance.
			this.TrussBottomPlate.SetBeforCutframe(new PlacementFrame(this.BottomFrame[0]), new PlacementFrame(this.BottomFrame[0]).Translate(this.BottomFrame[0].YAxis * (this.BottomFrame[0].PlateTolerans.Value)));

			// As BeamConcreteColumnTopConnection2: M20, 2 by 2 until set, laid out on the top plate.
			this.Anchor = this.Anchor as AnchorFoundBasePlateBox ?? new AnchorFoundBasePlateBox(20, 2, 2);
			// Their foundation slot holds a foundation only (the anchors read it as one): a column is none.
			(this.Anchor.foundation, this.Anchor.AncHorParts, this.Anchor.Plates[0]) = (this.Column is StructureElements.Foundation.IFoundation ? this.Column : null, new IContainModel[] { this.TrussBottomPlate }, this.ColumnTopPlate);

			// The cut sits one top-plate thickness below the level CutColumnUnderBeam gives: with
			// a 20 thick plate and 50 returned, the offset is 30. ColumnCut must be assigned
			// before SetConstraint, which writes to it.
			this.ColumnCut = new CutFrame(this.Column, this.ColumnTopPlate, -this.PlateThikness.Value + this.CutColumnUnderBeam(this.ColumnTopPlate, this.Column, this.BottomFrame[0]), true);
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
			// The first beam, the one on the bottom plate, welded to it.
			new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new IContainModel[] { this.BottomFrame[0] }, this.TrussBottomPlate);
		}
		
		public CutFrame ColumnCut { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateCut()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
			this.ColumnCut.Frame = this.Column;
			this.ColumnCut.ToolityTextAdd($"<font color='Yellow'>Frame Cut</font>", CutFrame.ResultTextMeassage.CutStatus);
			feedback.Add(ColumnCut, Column, nameof(Column));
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
			
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
		
			// Gives back the column and the first beam only; FirstOrDefault passes null when the
			// array is null or empty.
			return new[] { GetConstructorParameter(this.Column), GetConstructorParameter(this.BottomFrame?.FirstOrDefault()) };
		}

		/// <summary>
		/// Made on the column and the beams lying on its top (the parameters after the column's),
		/// with its defaults; false when the column or the beams are missing, or the first is no
		/// column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			// Every parameter after the column's that is a ConnectionCreaterParameterElement adds
			// its selected frames, flattened in order, so [column, {A, B}, {C}] yields [A, B, C];
			// other parameter kinds are skipped. bottom is null only when parameters is, and the
			// null check below runs first.
			var bottom = parameters?.Skip(1).OfType<ConnectionCreaterParameterElement>().SelectMany(p => p.SelectedElements).OfType<Frame>().ToArray();
			if (parameters == null || parameters.Length < 2 || !(GetParameter(parameters[0]) is Column column) || bottom.Length == 0)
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
			// Read after base.SetDefaults has run, so a width of 200 at that point gives a length
			// of 840.
			this.PlateLength.Value = this.PlateWidth.Value * 4.2;
		}
		#endregion Construction
	}
}
