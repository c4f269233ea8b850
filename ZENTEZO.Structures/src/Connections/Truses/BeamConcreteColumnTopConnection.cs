/*
 * Joins a beam to the top of a column, which may be concrete. CreateConnection stores the column
 * and the beam. SetPartsInner then lays a rectangular plate on the column end, a bottom plate
 * under the beam's flange measured from the end that rests on the column, and a box anchor group
 * tying the two plates. After that it cuts the column below the plate, reports the cut as
 * constraint feedback and welds the beam to its bottom plate. GetConstructorparameter and
 * CreateWithConcturcutionparameters pass the column and the beam in that same order.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class BeamConcreteColumnTopConnection : Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamConcreteColumnTopConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(Frame column, Frame bottom)
        {
            // Both frames are kept in properties for SetPartsInner to read later, and the same two
            // are handed on as the connection's structure elements.
            this.Column = column;
            this.BottomFrame = bottom;
            SetConnectionStructureElements(column, bottom);
        }

        public Frame Column { get; set; }

        public Frame BottomFrame { get; set; }

        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }

        public TrussBottomPlate TrussBottomPlate { get; set; }

        public AnchorFoundBasePlate Anchor { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // As BeamConcreteColumnTopConnection2: the plate flat on the column top, the bottom
            // plate flat under the beam from its end on the column, the anchors on the top plate.
            this.SetColumnTopPlateDefaults(this.Column, this.BottomFrame);
            // The plate's width, length and thickness are read from PlateWidth, PlateLength and
            // PlateThikness after the defaults call above, so they must hold values by this point.
            this.ColumnTopPlate = new PartPlateFrameEndRectangle(this.Column, this.PlateWidth.Value, this.PlateLength.Value, this.PlateThikness.Value, this.Color);
            this.TrussBottomPlate = new TrussBottomPlate(this.BottomFrame, this.BottomPlateWidth.Value, this.BottomPlateThk.Value, this.Color, false);
            this.TrussBottomPlate.LayUnderFlange(this.BottomFrame);
            this.TrussBottomPlate.AckPlatedirectionMax();
            // The flag is true when the beam's DrawEnd lies nearer the column axis than its
            // DrawStart. For example, distances of 0.1 and 5 give true, so the plate length is set
            // from the end that sits on the column.
            this.TrussBottomPlate.SetPlateLengthofset(this.BottomPlateLength.Value, this.Column.DistanceToAxis(this.BottomFrame.DrawEnd) < this.Column.DistanceToAxis(this.BottomFrame.DrawStart));
            // The placement before the cut is the beam's own frame, paired with that frame moved
            // along the beam's Y axis by its plate tolerance.
            this.TrussBottomPlate.SetBeforCutframe(new PlacementFrame(this.BottomFrame), new PlacementFrame(this.BottomFrame).Translate(this.BottomFrame.YAxis * this.BottomFrame.PlateTolerans.Value));
            // An anchor that is already a box is reused with its settings; any other value, null
            // included, is replaced by a new box built with 20, 2, 2.
            this.Anchor = this.Anchor as AnchorFoundBasePlateBox ?? new AnchorFoundBasePlateBox(20, 2, 2);
            // Their foundation slot holds a foundation only (the anchors read it as one): a column is none.
            (this.Anchor.foundation, this.Anchor.AncHorParts, this.Anchor.Plates[0]) = (this.Column is StructureElements.Foundation.IFoundation ? this.Column : null, new IContainModel[] { this.TrussBottomPlate }, this.ColumnTopPlate);
            // The cut offset is the value CutColumnUnderBeam returns for this plate, column and
            // beam, minus the plate thickness; a return of 30 with a 20-thick plate gives 10.
            this.ColumnCut = new CutFrame(this.Column, this.ColumnTopPlate, -this.PlateThikness.Value + this.CutColumnUnderBeam(this.ColumnTopPlate, this.Column, this.BottomFrame), true);
            // ColumnCut has to be assigned before this point, because SetConstraint dereferences
            // it.
            this.CreateCut();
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

        public CutFrame ColumnCut { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // The column cut at its top plate's underside, where ColumnCut puts its end.
            this.Parts.Add(new ConnectionCuts.CutFrameElementPlane(this.Column, this.ColumnTopPlate, true));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // The cut is pointed at the column again before it is labelled and registered.
            this.ColumnCut.Frame = this.Column;
            this.ColumnCut.ToolityTextAdd($"<font color='Yellow'>Frame Cut</font>", CutFrame.ResultTextMeassage.CutStatus);
            // The feedback links the cut to the column under the name "Column".
            feedback.Add(ColumnCut, Column, nameof(Column));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
        }

        public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "Beam ile Betonarme Kolon Üst Birleşim"; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return default(ZENTEZO.Structures.FemModels.ConnectionFemModelInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // The order here, column then beam, is the order CreateWithConcturcutionparameters
            // reads back at indexes 0 and 1.
            return new[] { GetConstructorParameter(Column), GetConstructorParameter(BottomFrame) };
        }

        /// <summary>
        /// Made on the column and the beam lying on its top, in that order, with its defaults;
        /// false when either is missing or the first is no column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // Fewer than two parameters, a first one that does not resolve to a Column, or a
            // second that is not a Frame all return false before any state is changed.
            if (parameters == null || parameters.Length < 2 || !(GetParameter(parameters[0]) is Column column) || !(GetParameter(parameters[1]) is Frame bottom))
                return false;
            // The members are stored first, then the defaults are applied, and only then are the
            // parts built from them.
            this.CreateConnection(column, bottom);
            this.SetDefaults();
            this.SetParts();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }
    }
}
