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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateWeld()
        {
          
        }

        public float AraMesafe { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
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
