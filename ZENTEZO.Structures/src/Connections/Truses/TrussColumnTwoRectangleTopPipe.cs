/*
 * Builds the top of a column that carries two trusses. It uses a plate on the column top, a bottom
 * plate under each truss's bottom chord bolted to that plate, and a brace plate per truss. It adds
 * a plane cut of the column at the top plate and welds each chord to its plates. SetPartsInner
 * creates these in dependency order, treating the two trusses as matching pairs. SetDefaults must
 * follow it; it sizes the column top plate from the column section and then resets the bolts and
 * plates.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.FiniteElements;
using OpenTK;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoRectangleTopPipe : TrussColumnTwoTopConnectionBase
    {
        public TrussColumnTwoRectangleTopPipe()
        {
        }

        public TrussColumnTopBracePlate BracePlate1 { get; set; }
        public TrussColumnTopBracePlate BracePlate2 { get; set; }

        public bool Columnistart { get; set; } = true;


        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }
        public BoltPlatePlate TopPlateBolt1 { get; set; }
        public BoltPlatePlate TopPlateBolt2 { get; set; }

        public TrussBottomPlate TrussBottomPlate1 { get; set; }
        public TrussBottomPlate TrussBottomPlate2 { get; set; }

        public override void SetPartsInner()
        {
            // The brace plates receive TrussBottomPlate1/2 before this method creates them, so on
            // a fresh instance those are still null here; each brace plate is linked to its bottom
            // plate afterwards through EndPlate.
            BracePlate1 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame1, SubFrames1, TrussBottomPlate1);
            BracePlate1.Set();
            BracePlate1.ParentConnection = this;

            BracePlate2 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame2, SubFrames2, TrussBottomPlate2);
            BracePlate2.Set();
            BracePlate2.ParentConnection = this;


            // Of the end plate defaults on the column's top, each truss's bottom plate on its half
            // of it under its chord, as TrussColumnTwoTopConnection's.
            ColumnTopPlate = new PartPlateFrameEndRectangle("ColumnTopPlate", Column[0], Utility.ReferanceSide.H2);
            ColumnTopPlate.SetDefault();
            ColumnTopPlate.GetNewGuid();
            ColumnTopPlate.ParentConnection = this;


            TrussBottomPlate1 = LayBottomPlate(ColumnTopPlate, BottomFrame1, 0);
            TrussBottomPlate1.ParentConnection = this;
            BracePlate1.EndPlate = TrussBottomPlate1;

            TrussBottomPlate2 = LayBottomPlate(ColumnTopPlate, BottomFrame2, 0);
            TrussBottomPlate2.ParentConnection = this;
            BracePlate2.EndPlate = TrussBottomPlate2;


            // Each bottom plate bolted to the column top plate, as TrussColumnTwoTopConnection's.
            TopPlateBolt1 = new BoltPlatePlate(TrussBottomPlate1, ColumnTopPlate);
            TopPlateBolt1.ParentConnection = this;
            TopPlateBolt1.ParentObject = ColumnTopPlate;


            TopPlateBolt2 = new BoltPlatePlate(TrussBottomPlate2, ColumnTopPlate);
            TopPlateBolt2.ParentConnection = this;
            TopPlateBolt2.ParentObject = ColumnTopPlate;
            // The cut and welds come last because they use the column top plate, bottom plates and
            // brace plates built above.
            CreateCut();
            CreateWeld();
        }

        /// <summary>
        /// Creates a triangular gusset and its bottom plate, both given the same dock through Set
        /// and GussetDock, and hands them back through the out parameters.
        /// </summary>
        private void CreateHaunch(out PartGussetTriangle GussetTriangle,
            out PartGussetTriangleBottom GussetTriangleBottomPlate, GussetDock dock)
        {
            GussetTriangle = new PartGussetTriangle();
            ;
            GussetTriangle.Set(dock);
            GussetTriangle.ParentConnection = this;
            GussetTriangle.GussetDock = dock;

            GussetTriangleBottomPlate = new PartGussetTriangleBottom();
            ;
            GussetTriangleBottomPlate.Set(dock);
            GussetTriangleBottomPlate.ParentConnection = this;
            GussetTriangleBottomPlate.GussetDock = dock;
        }


        private void CreateWeld()
        {
            // Each truss's bottom chord welded to its bottom plate and brace plate, as
            // TrussColumnTwoTopConnectionPipe's.
            new ColumnBeam.ConnectionWelder(this).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame1 }, TrussBottomPlate1, BracePlate1);
            new ColumnBeam.ConnectionWelder(this).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame2 }, TrussBottomPlate2, BracePlate2);
        }

        /// <summary>
        /// Virtual, so a derived connection can replace the column cut; it needs ColumnTopPlate to
        /// be set already.
        /// </summary>
        protected virtual void CreateCut()
        {
            // The column cut at its top plate's underside, as TrussColumnTwoTopConnection's.
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
        }

        public float TwoPlateOfset { get; set; }

        /// <summary>
        /// Raises change notices for both gusset visibility properties whenever constraints are
        /// applied.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            NotifyPropertyChange(nameof(IsVisibleFrontGusset));
            NotifyPropertyChange(nameof(IsVisibleBackGusset));
        }

        public bool IsVisibleFrontGusset
        {
            get => true;
            set
            {
            }
        }

        public bool IsVisibleBackGusset
        {
            get => true;
            set
            {
            }
        }

        public override void SetDefaults()
        {
            BracePlate1.SetDefaults();
            BracePlate2.SetDefaults();
            // Only the second brace plate is turned, by 90, and this happens after its defaults.
            BracePlate2.RotationApplyValue = 90;

            // The top plate is 30 larger than the column section each way, so OrgX 200 and OrgY
            // 150 give 230 by 180; both sizes are set before the plate's own SetDefaults runs.
            ColumnTopPlate.PlateX = ParentColumns[0].Section.OrgX + 30;
            ColumnTopPlate.PlateY = ParentColumns[0].Section.OrgY + 30;
            ColumnTopPlate.SetDefaults();
            CreateBolt(6, 40, 60);


            TopPlateBolt1.SetDefaults();
            // Both top plate bolt groups get the same BoltClassesInt after their defaults.
            TopPlateBolt1.BoltClassesInt = 61;

            TopPlateBolt2.SetDefaults();
            TopPlateBolt2.BoltClassesInt = 61;


            TrussBottomPlate1.SetDefaults();
            TrussBottomPlate2.SetDefaults();
        }

        /// <summary>
        /// Returns null rather than an array, so callers get no FE bounds from this connection and
        /// must check for null.
        /// </summary>
        public override DetailFeBound[] GetFeBound()
        {
            return null;
        }

        public override void CreateSampleConnection()
        {
        }
    }
}
