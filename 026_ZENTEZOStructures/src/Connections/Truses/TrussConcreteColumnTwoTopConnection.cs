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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            var c = new TrussColumnTopConnection2();

            var g1 = new SteelLibrary.Gusset(275, 8, 0);
            var g2 = new SteelLibrary.Gusset(150, 15, 270);
            // Four frames are built. j runs 175, 125, 75, 25 for the tags, and 150*i-225 gives
            // -225, -75, 75, 225: four values 150 apart and symmetric about zero.
            for (int i = 0, j = 175; i < 4; i++,j-= 50)
            {
                var frm = new StructureElements.Frames.Frame(250, 370, 12, 150 * i-225, 0) { TagValue = $"T{j}P"};
                c.Frames.Add(frm);
            }

            var structre = new Structure();
            foreach (var item in c.Frames)
            {
                // The prefix gives tags such as "T-T175P".
                item.TagValue = "T-"+item.TagValue;
                // Every frame's joints and members go into one structure, so the solve sees all
                // four frames together.
                structre.Joints.AddRange(item.Joints);
                structre.Members.AddRange(item.Members);
                item.ConnectionBreakType = ConnectionBreakType.BreakAll;
            }

            // The frames are registered as checked before the structure is solved.
            this.SetCheckedFrames(c.Frames.ToArray());
            var stres = structre.Solve_MPC_Response();
        }
    }
}
