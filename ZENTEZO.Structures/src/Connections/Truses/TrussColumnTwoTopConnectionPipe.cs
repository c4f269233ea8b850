/*
 * Builds the joint where two trusses' bottom chords meet on one column's top. SetPartsInner lays
 * the parts in order, each step taking the plates made before it: the top plate on the column,
 * then the bottom plates on it, then the brace and edge plates on those, then the bolts, the welds
 * and the column cut. SetDefaults positions the top and bottom plates from the column section
 * height and the top plate height, so it needs the parts SetPartsInner lays.
 * CreateSampleConnection fills in sample values and a bolt layout before its final Execute call.
 */
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoTopConnectionPipe : TrussColumnTwoTopConnectionBase
    {
        public TrussColumnTwoTopConnectionPipe() { }

        public TrussColumnTopBracePlate BracePlate1 { get; set; }
        public TrussColumnTopBracePlate BracePlate2 { get; set; }
        public PartPlatePlateEdgeRectanglePlate EdgePlate1 { get; set; }
        public PartPlatePlateEdgeRectanglePlate EdgePlate2 { get; set; }
        public bool Columnistart { get; set; }
        public PartGussetRectangle GussetFront { get; set; }
        public PartGussetRectangle GussetBack { get; set; }
        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }
        public BoltPlatePlate TopPlateBolt1 { get; set; }
        public BoltPlatePlate TopPlateBolt2 { get; set; }
        public BoltPlatePlate BoltEdgePlateEdgePlate { get; set; }
        public TrussBottomPlate TrussBottomPlate1 { get; set; }
        public TrussBottomPlate TrussBottomPlate2 { get; set; }

        public override void SetPartsInner()
        {
            base.SetPartsInner();
            // The set TrussColumnTwoTopConnection lays, as its sisters out of the keyed part lists
            // (which an update laying the joint again does not empty): the column's top plate,
            // each truss's bottom plate on its half of it under its bottom chord, its brace plate
            // on the chord tied to it, its edge plate standing over the column's axis; the bottom
            // plates bolted to the top plate, the edge plates to each other, each chord welded to
            // its bottom plate and brace plate.
            GussetFront = new PartGussetRectangle() { Name = "GussetFront" };
            GussetBack = new PartGussetRectangle() { Name = "GussetBack" };
            // The top plate is on the first column at reference side H2. It is built and given its
            // defaults first because the bottom plates below are laid on it.
            ColumnTopPlate = new PartPlateFrameEndRectangle("ColumnTopPlate", Column[0], Utility.ReferanceSide.H2);
            ColumnTopPlate.SetDefault();
            TrussBottomPlate1 = LayBottomPlate(ColumnTopPlate, BottomFrame1, 0);
            TrussBottomPlate2 = LayBottomPlate(ColumnTopPlate, BottomFrame2, 0);
            // Each side's brace plate comes from TrussConcreteColumnTwoTopConnection's static
            // LayBracePlate. It takes that side's bottom chord, its sub frames and the bottom
            // plate laid just above, so it must follow LayBottomPlate.
            BracePlate1 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame1, SubFrames1, TrussBottomPlate1);
            BracePlate2 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame2, SubFrames2, TrussBottomPlate2);
            // Each edge plate is parented to its side's bottom plate. SizeEdgePlate then sizes it
            // from that plate and the side's bottom chord.
            EdgePlate1 = new PartPlatePlateEdgeRectanglePlate() { Name = "EdgePlate1", ParentPlate = TrussBottomPlate1 };
            EdgePlate2 = new PartPlatePlateEdgeRectanglePlate() { Name = "EdgePlate2", ParentPlate = TrussBottomPlate2 };
            SizeEdgePlate(EdgePlate1, TrussBottomPlate1, BottomFrame1);
            SizeEdgePlate(EdgePlate2, TrussBottomPlate2, BottomFrame2);
            // Each bottom plate is bolted to the shared top plate, and the third bolt ties the two
            // edge plates together across the two trusses.
            TopPlateBolt1 = new BoltPlatePlate(TrussBottomPlate1, ColumnTopPlate) { Name = "TopPlateBolt1" };
            TopPlateBolt2 = new BoltPlatePlate(TrussBottomPlate2, ColumnTopPlate) { Name = "TopPlateBolt2" };
            BoltEdgePlateEdgePlate = new BoltPlatePlate(EdgePlate1, EdgePlate2) { Name = "BoltEdgePlateEdgePlate" };
            new ColumnBeam.ConnectionWelder(this).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame1 }, TrussBottomPlate1, BracePlate1);
            new ColumnBeam.ConnectionWelder(this).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame2 }, TrussBottomPlate2, BracePlate2);
            // This comes last because the cut plane is the top plate laid above.
            CreateCut();
        }

        /// <summary>
        /// Builds one fillet weld on Beam3 that spans both bottom plates. Its thickness is Beam3's
        /// right flange thickness plus 10 (for example 12 gives 22), and its width is the section
        /// height. The resulting part is added to MainWelds.
        /// </summary>
        private void CreateWeld()
        {
            var weldmodel = new MuchoWeldModel(this, Beam3, WeldType.FilletWeld);
            weldmodel.WeldFlange1 = TrussBottomPlate1;
            weldmodel.WeldFlange2 = TrussBottomPlate2;
            weldmodel.Thickness = Beam3.Section.SectionInfo.ThicknessOfFlangeRight + 10;
            weldmodel.Width = (float)Beam3.Section.SectionInfo.HeightOfSection;
            MainWelds.Add(weldmodel.CreatePartWeld());
        }

        /// <summary>
        /// The column cut at its top plate's underside, as TrussColumnTwoTopConnection's.
        /// </summary>
        protected virtual void CreateCut()
        {
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
        }

        /// <summary>
        /// SetDefaults adds this to the top plate's distance from the column start; it stays zero
        /// unless set.
        /// </summary>
        public float TwoPlateOfset { get; set; }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        public override void SetDefaults()
        {
            // For example, a section height of 400, HeightOfTopPlate 150 and TwoPlateOfset 0 give
            // 400 - 150 + 0 = 250.
            ColumnTopPlate.DistanceToColumnStart = ColumnSectionHeight - HeightOfTopPlate + TwoPlateOfset;
            // Both bottom plates sit the same distance out: the bottom flange edge distance plus
            // half the column section height, for example 50 + 400 * .5 = 250.
            TrussBottomPlate1.DistanceFromColumn = DistanceToBottonFlangeEdge + ColumnSectionHeight * .5f;
            TrussBottomPlate2.DistanceFromColumn = DistanceToBottonFlangeEdge + ColumnSectionHeight * .5f;
            Columnistart = false;

            BracePlate1.TheSection = Beam3.Section.SectionInfo.HeightOfSection;
        }

        public override DetailFeBound[] GetFeBound()
        {
            return null;
        }

        /// <summary>
        /// Creates diagoal truss  colum top detail with two plate
        /// </summary>
        public override void CreateSampleConnection()
        {
            CenterBoltEnabled = true;
            EdgeColumnConnectionBoltEnabled = true;
            SectionStart.DistanceToColumnFlangeRight = 300;
            ColumntoTopPlateBolt.SetDefaultLayout();
            Connectiontype = ZENTEZOColumnConnectionTypesEnum.TrussDiagonalTwopltatePipe;
            // This is the HeightOfTopPlate that SetDefaults subtracts from the column section
            // height.
            HeightOfTopPlate = 150;
            TeklaXs.Execute();
        }
    }
}
