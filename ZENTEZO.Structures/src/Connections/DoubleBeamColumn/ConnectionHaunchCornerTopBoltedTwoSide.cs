/*
 * Builds a corner joint where two steel beams meet one column, with each beam carried by a welded
 * triangular haunch under it and the column stiffened on both sides. SetPartsInner first lays the
 * column stiffeners through two web plates, one per beam, and then the haunches. The haunches
 * attach extra stiffeners to those same web plates, so that order must hold. The bolt connector
 * properties are gathered into Bolts at the end. SetConstraint ties the end plates to the column
 * according to the side on which Beam1 lies.
 */
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Graphics.Drawing;
using System.Windows.Media.Media3D;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    /// <summary>
    ///çift kirişli aynı şiddetli boldlanmış yapı alanının sol yada sağ çekmesi durumudur 
    /// </summary>
    public partial class ConnectionHaunchCornerTopBoltedTwoSide : ConnectionDoubleBeamColumnBase
    {


        /// <summary>
        /// The end plates are only read here, by SetConstraint, which reports an error when either
        /// one is missing.
        /// </summary>
        public PartPlateFrameEndRectangle EndPlate1 { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }
        public BoltFrameEndPlate BoltTop { get; set; }
        public BoltFrameEndPlate BoltBottom { get; set; }
        public BoltFrameEndPlate BoltTop2 { get; set; }
        public BoltFrameEndPlate BoltBottom2 { get; set; }
        public PartGussetTriangle GussetTriangle { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; }
        public PartGussetTriangle GussetTriangle2 { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate2 { get; set; }
        public SplicePlate TopPlate { get; set; }
        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }
        public BoltPlatePlate BoltTopPlateColumnPlate { get; set; }
        public BoltFramePlate BoltBeamTopPlate { get; set; }
        public BoltFramePlate BoltBeamTopPlate2 { get; set; }

        /// <summary>
        /// Each web plate owns one side's column stiffeners. WebPlateLeft pairs with Beam1, and
        /// WebPlateRight, marked IsLeft false, pairs with Beam2.
        /// </summary>
        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }

        #region constructors
        public ConnectionHaunchCornerTopBoltedTwoSide() : base() { }

        #endregion

        #region override methods



        public override void SetPartsInner()
        {
            // Without all three members nothing is laid, and Bolts keeps its previous value.
            if (Column == null || Beam1 == null || Beam2 == null)
                return;
            CreateStiffners();
            CreateBottomHaunch();

            // Bolts lists seven bolt properties in a fixed order: the two end-plate pairs, then
            // the two beam-to-top-plate groups, then the top plate to column plate group.
            this.Bolts = new Connector[] { this.BoltTop, this.BoltBottom, this.BoltTop2, this.BoltBottom2, this.BoltBeamTopPlate, this.BoltBeamTopPlate2, this.BoltTopPlateColumnPlate };
        }


        private void CreateStiffners()
        {
            WebPlateLeft = new WebPlate(this.Column, this.Beam1);
            WebPlateLeft.CreateStiffeners();
            WebPlateRight = new WebPlate(this.Column, this.Beam2) { IsLeft = false };
            WebPlateRight.CreateStiffeners();
            // The stiffeners of both sides are registered together as one array, with the left
            // side first.
            AddConnectionElementsInner(WebPlateLeft.Stiffeners.Concat(WebPlateRight.Stiffeners).ToArray());
        }

        /// <summary>
        /// Each beam gets its own triangle gusset and bottom plate, under it at the column's
        /// face, welded to it, and the column's stiffeners in line with its flange on its web plate's
        /// side. The parts suffixed 2 always belong to Beam2.
        /// </summary>
        private void CreateBottomHaunch()
        {
            GussetTriangle = new PartGussetTriangle(Beam1, Column);
            GussetTriangleBottomPlate = new PartGussetTriangleBottom(Beam1, Column);
            GussetTriangle2 = new PartGussetTriangle(Beam2, Column);
            GussetTriangleBottomPlate2 = new PartGussetTriangleBottom(Beam2, Column);
            // Both sides are laid with the same flag values, false and true, so they differ only
            // by beam and bottom plate.
            GussetTriangle.LayHaunch(GussetTriangleBottomPlate, Beam1, Column, false, true);
            GussetTriangle2.LayHaunch(GussetTriangleBottomPlate2, Beam2, Column, false, true);
            // The haunch stiffeners come from the web plates made in CreateStiffners. This method
            // must therefore run after it, or WebPlateLeft and WebPlateRight are null.
            AddConnectionElementsInner(WebPlateLeft.CreateHaunchStiffener(GussetTriangle), WebPlateRight.CreateHaunchStiffener(GussetTriangle2));
            // Four welds join each beam to its gusset and to its bottom plate; no weld to the
            // column is made here.
            AddConnectionElementsInner(new Weld(Beam1, GussetTriangle), new Weld(Beam1, GussetTriangleBottomPlate), new Weld(Beam2, GussetTriangle2), new Weld(Beam2, GussetTriangleBottomPlate2));
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // When either end plate is missing, a general bolt error is added to the feedback and
            // no constraint is set.
            if (this.EndPlate1 == null || this.EndPlate2 == null)
            {
                feedback.AddGeneralBoltRelatedException("Bazı Bağlantı Elemanları null olarak işaretlenmiş ");
                return;
            }

            // Only Beam1's relation to the column is tested, and Beam2 follows the same branch.
            Relational relational = Column.IsItClosest(Beam1);

            if (relational == Relational.Forward)
            {
                EndPlate1.Constraints.Set(SupportType.PerpendicularChildIsClosest, Beam1, Column);
                EndPlate2.Constraints.Set(SupportType.PerpendicularChildIsClosest, Beam2, Column);
                // Both plates share one plane: the column's top horizontal plane in the forward
                // case, and otherwise the plane of Beam1's bottom face.
                EndPlate1.Constraints.Plane = EndPlate2.Constraints.Plane = Column.GetStandartHorizontalPlaneOf(RelationalFrameCenterType.Top);

            }
            else
            {
                EndPlate1.Constraints.Set(SupportType.PerpendicularChildIsNotClosest, Beam1, Column);
                EndPlate2.Constraints.Set(SupportType.PerpendicularChildIsNotClosest, Beam2, Column);
                EndPlate1.Constraints.Plane = EndPlate2.Constraints.Plane = Beam1.GetFace(RelationalFrameCenterType.Bottom).GetPlane();
            }

        }

        public override void SetDefaults()
        {

        }

        public override void CreateSampleConnection()
        {

        }
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelankastre();
        }

        /// <summary>
        /// Yields the runtime class name, so the derived ConnectionHaunchCornerTopBolted reports
        /// its own name rather than this class's.
        /// </summary>
        public override string ConnectionType { get { return this.GetType().Name; } }
        #endregion


    }
    /// <summary>
    /// The haunched corner joint with the bolted top plate, under the name its saver takes.
    /// </summary>
    public class ConnectionHaunchCornerTopBolted : ConnectionHaunchCornerTopBoltedTwoSide { }
}
