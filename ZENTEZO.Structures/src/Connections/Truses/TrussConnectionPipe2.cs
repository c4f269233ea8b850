/*
 * Lays a truss diagonal joint with a brace gusset between Beam3 and Beam1, then sets fixed
 * geometry on the end plate, its bolt rows, the truss bottom plate, the top stiffeners and the cut
 * plate. SetPartsInner runs the base class, keeps any existing BracePlate, applies these values,
 * and calls CreateCut, which here adds nothing. Most values are assigned outright, so running
 * again gives the same result. The two that change a current value are guarded by
 * partOffsetsApplied, so each applies once per instance.
 */
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussConnectionPipe2 : ConnectionBraceBase
    {
        public TrussConnectionPipe2() { }

        public BraceGusset BracePlate { get; set; }

        /// <summary>
        /// False until the first addkapatmalevhası run finishes. It keeps a later SetPartsInner
        /// from repeating the left row's Distance1 change and the cut centre point change.
        /// </summary>
        private bool partOffsetsApplied;

        public override void SetPartsInner()
        {
            base.SetPartsInner();
            // A gusset from an earlier run is kept; a new one is made only when none exists.
            BracePlate = BracePlate ?? new BraceGusset(Beam3, Beam1);
            addkapatmalevhası();
            CreateCut();
        }

        void addkapatmalevhası()
        {
            var bracesection = Beam3.Section.SectionInfo;
            var width = (float)bracesection.HeightOfSection;
            // Half the brace section height plus the positioner's section-to-bolt distance, for
            // example 300 / 2 + 50 = 200, which puts the back part at -200 on X.
            var extent = width / 2 + PartPositionerOfConnection.SectionToBoltDistance;
            SetPartPositionX(ConnectionPartRotationLastFucked2.Back, -extent);
            SectionStart.DistanceToColumnFlangeRight = 208;
            SectionStart.DistanceToSectionFlangeBoltEnd = 180;
            EndPlateBottom.Height = 532;
            EndPlateBottom.Width = 600;
            EndPlateBottom.HasMiddlePlate = false;

            EndPlateBottom.UpperEdgeDistanceToSectionDown = 146;
            EndPlateBottom.LowerEdgeShortEnable = false;
            EndPlateBottom.BottomEdgeDistanceEdgePlate = 1000;
            EndPlateBottom.UpperInsideEdgePlate = new PartPlateEdgeOnBottom(-1, 490)
            {
                ShapeType = TypeOfWorkingShape.CopyOfParent
            };

            // 20 wider than the brace section height, so 300 gives 320.
            var width1 = width + 20;

            EndPlateBottom.LeftInsidePlate = new PartPlateEdgeOnLeft(-1, width1)
            {
                ShapeType = TypeOfWorkingShape.CopyOfParent
            };

            // The two rib plates sit 500 from the edge plate, one at -500 and one at +500.
            EndPlateBottom.PartPlatePlateEdgeRibPlate1 = new PartPlatePlateEdgeRibPlate()
            {
                DistancetoEdgePlate = -500,
            };

            EndPlateBottom.PartPlatePlateEdgeRibPlate2 = new PartPlatePlateEdgeRibPlate()
            {
                DistancetoEdgePlate = 500,
            };
            BoltAssembly1.SetBoltType(38, BoltType.Mbolt, true);

            var rowleft = BoltAssembly1.Position.GetRow(RowPositionsEnum.Left);
            // The spacing is the brace's right flange width plus 50, so 200 gives 250.
            rowleft.Spacing = (float)bracesection.WidthOfSectionRightFlange + 50;

            rowleft.ShapeType = TypeOfWorkingShape.CopyOfParent;
            // This subtracts 2.5 from the current value, once per connection.
            if (!partOffsetsApplied)
                rowleft.Distance1 = rowleft.Distance1 - 2.5f;
            rowleft.NumberOfBolts = 2;

            var rowUpper = BoltAssembly1.Position.GetRow(RowPositionsEnum.Upper);
            rowUpper.DistanceToX1 = 9;
            rowUpper.ShapeType = TypeOfWorkingShape.CopyOfParent;
            rowUpper.NumberOfBolts = 3;


            BracePlate.Width = width;
            TrussBottomPlate.ShapeType = TypeOfWorkingShape.CopyOfParent;
            // One more than Beam1's section height, so 400 gives 401.
            TrussBottomPlate.Width = (float)(Beam1.Section.SectionInfo.HeightOfSection + 1);
            TrussBottomPlate.Height = 500;
            TrussBottomPlate.DistanceFromColumn = 300;

            StiffnerTop1.WidthPlate2 = 44;
            StiffnerTop2.WidthPlate2 = 44;

            var cut = CutPlate.Shape;
            // ForceScale is true only while the centre point is changed.
            cut.ForceScale = true;
            // Halves the current centre point, for example (100, 40) to (50, 20); this is done
            // once per connection.
            if (!partOffsetsApplied)
                cut.CenterPoint *= .5f;
            cut.ForceScale = false;
            // Set after both guarded steps, so those steps apply on the first run only.
            partOffsetsApplied = true;
        }

        protected virtual void CreateCut()
        {

        }

        public override void CreateSampleConnection()
        {
            Connectiontype = ZENTEZOColumnConnectionTypesEnum.TrussDiagonal;
            TeklaXs.Execute();
        }

        public override string ConnectionType => Connectiontype.ToString();

        protected override void SetConstraint(ConctraintFeedBack feedback) { }

        public override DetailFeBound[] GetFeBound()
        {
            return null;
        }
    }
}
