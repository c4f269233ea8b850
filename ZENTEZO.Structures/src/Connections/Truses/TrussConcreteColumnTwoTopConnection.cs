using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Xml.Serialization;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Joint seating a pair of trusses on a concrete column. Its anchors, bottom plates, edge
    /// plates, brace plates and gussets come in pairs numbered 1 and 2.
    /// </summary>
    public class TrussConcreteColumnTwoTopConnection : TrussColumnTwoTopConnectionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussConcreteColumnTwoTopConnection()
        {
        }

        public TrussColumnTopBracePlate BracePlate1 { get; set;}
        public TrussColumnTopBracePlate BracePlate2 { get; set; }
        public PartPlatePlateEdgeRectanglePlate EdgePlate1 { get; set;}
        public PartPlatePlateEdgeRectanglePlate EdgePlate2 { get; set; }
        public bool Columnistart { get; set; } = true;

        public PartPlateFrameEndRectangle ColumnTopPlate { get; set;}

        public AnchorFoundBasePlate Anchor1 { get; set;}
        public AnchorFoundBasePlate Anchor2 { get; set; }

        public TrussBottomPlate TrussBottomPlate1 { get; set;}
        public TrussBottomPlate TrussBottomPlate2 { get; set; }

        public PartGussetPlatePlate Gusset1Side1 { get; set;}
        public PartGussetPlatePlate Gusset1Side2 { get; set; }

        public PartGussetPlatePlate Gusset2Side1 { get; set;}
        public PartGussetPlatePlate Gusset2Side2 { get; set; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // As the pipe truss on a concrete column top (TrussConcreteColumnTopConnectionPipe):
            // the column's top plate, then each truss's bottom plate on it under its bottom chord,
            // its anchors laid on it through the top plate, and its brace plate on the chord round
            // its sub frames, tied to its bottom plate. The defaults (SetDefaults: the trusses'
            // plates' distance, the anchors') are set once, on the anchors made for them.
            if (AraMesafe <= 0)
            {
                (Anchor1, Anchor2) = (Anchor1 ?? new AnchorFoundBasePlateBox(20, 2, 2), Anchor2 ?? new AnchorFoundBasePlateBox(20, 2, 2));
                SetDefaults();
            }
            ColumnTopPlate = TrussConcreteColumnTopConnectionPipe.LayColumnTopPlate(this, Column[0]);
            Anchor1 = TrussConcreteColumnTopConnectionPipe.AnchorToColumn(this, Column[0], Anchor1, TrussBottomPlate1 = LayBottomPlate(ColumnTopPlate, BottomFrame1, AraMesafe), ColumnTopPlate);
            Anchor2 = TrussConcreteColumnTopConnectionPipe.AnchorToColumn(this, Column[0], Anchor2, TrussBottomPlate2 = LayBottomPlate(ColumnTopPlate, BottomFrame2, AraMesafe), ColumnTopPlate);
            BracePlate1 = LayBracePlate(this, BottomFrame1, SubFrames1, TrussBottomPlate1);
            BracePlate2 = LayBracePlate(this, BottomFrame2, SubFrames2, TrussBottomPlate2);
            CreateCut();
            CreateWeld();
        }

        /// <summary>
        /// A truss's brace plate on its chord round its sub frames, sized as a brace's gusset
        /// (BraceConnectionEnd.SocketSizes): as thick as the first sub frame's thickest wall, the
        /// sub frames over it their depth past where they clear the chord's face.
        /// </summary>
        internal static TrussColumnTopBracePlate LayBracePlate(Connection connection, Frame chord, Frame[] subframes, TrussBottomPlate plate)
        {
            // A truss with no sub frame at the joint has nothing to size it on: its plate is left bare.
            if (subframes.Length == 0)
                return new TrussColumnTopBracePlate();
            var (_, height, thickness, _) = BraceConnectionEnd.SocketSizes(subframes[0].ActualSection);
            var brace = new TrussColumnTopBracePlate(chord, subframes, plate) { Thickness = thickness, FrameLenght = height, BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(subframes.Max(sub => ConnectionBraceBase.FaceClearance(new[] { chord }, sub, sub.Width / 2))) };
            connection.AddConnectionElementsInner(brace);
            return brace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateWeld()
        {
          
            // Each truss's bottom plate and brace plate welded to its bottom chord.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame1 }, TrussBottomPlate1, BracePlate1);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame2 }, TrussBottomPlate2, BracePlate2);
        }

        public float AraMesafe { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // The column cut at its top plate's underside, as TrussColumnTwoTopConnection's.
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
        }

        public float TwoPlateOfset { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            this.AraMesafe = 50;
            TwoPlateOfset = 200f;

            // Anchor1 and Anchor2 must already exist here, or applying the defaults throws a
            // NullReferenceException.
            this.Anchor1.ColumnFlangeThickness = 50;
            this.Anchor1.ColumnMinSize = 50;
            this.Anchor1.CycleRadius = 300;
            this.Anchor1.EdgeMinSize = 55;

            // Stays after the four Anchor1 settings so Anchor2 is set from Anchor1's completed
            // defaults.
            this.Anchor2.SetData(this.Anchor1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Details.DetailFeBound[] GetFeBound()
        {
            // Returns null, so callers must handle a missing bound array.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        /// <summary>
        /// Sample: the ends of two trusses, from either side, bearing on one column's top (see
        /// TrussSample).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            var side1 = new TrussSample(0, -1);
            var side2 = new TrussSample(0, 1);
            CreateConnection(new Column[] { side1.Column }, side1.Top, side1.Bottom, new[] { side1.Diagonal }, side2.Top, side2.Bottom, new[] { side2.Diagonal });
        }
    }
}
