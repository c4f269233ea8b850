/*
 * Builds a top detail on a steel column: an end cut, a rectangular top plate, a lipped plate sized
 * from a command panel's bump-lip parameters, and two rectangular gussets. CreateDetail runs
 * inside one transaction: it sets the column as parent, builds the parts, then adds the detail
 * connection to the column's connection list and updates it. The parent is stored on
 * DetailConnection, so ParentFrame must be set before SetPartsInner reads the column's axes, end
 * point and height. Every plate and gusset size comes from EndPlateWidth and EndPlateThickness.
 */
using OpenTK.Graphics.ES20;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
namespace ZENTEZO.Structures.Details
{
   public class ColumnTopPlateDetail : Detail
   {
       
        public ColumnTopPlateDetail()
        {
            
        }
        #region==========Methods=============
        public void CreateDetail(SteelColumn frame)
        {
            // A null column writes an error line and returns before any transaction is opened, so
            // nothing is changed.
            if (frame == null)
            {
                this.WriteErrorLine("Parent frame not found");
                return;
            }
            using (var tran = ITransaction.Begin("Create column top plate"))
            {
                   // Must come first, because every part built below reads the column through
                   // ParentFrame.
                   this.ParentFrame = frame;
                this.CreateBinds();
                this.SetPartsInner();
                this.CreateChanges();

                this.ParentFrame.ConnectionElements.Add(this.DetailConnection);
                this.IConnectionUpdate();
                tran.Commit();
            }
        }
        public SteelColumn ParentFrame
        {
            get
            {
                // Null when there is no detail connection, or when its parent element is not a
                // SteelColumn.
                return this.DetailConnection?.ParentElement as SteelColumn;
            }
            set
            {
                this.DetailConnection.ParentElement = value;
            }
        }
        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle ColumnTopPlate { get; set; }
        public ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral ColumnCut { get; set; }
        public PartGussetRectangle Gusset1 { get; set; }
        public PartGussetRectangle Gusset2 { get; set; }
        #endregion
        #region================Connection Details==============
        public override void SetPartsInner()
        {
            // The cut's and wall plate's settings are written by property name and string value
            // before the cut and plate below are built.
            this.SetCutFrameEnd(nameof(CutFrameEndGeneral.Name), "Column Top Plate");
            this.SetPlateWall(nameof(PartPlateFrameEndRectangle.Name), "Column Top Plate");
            this.SetPlateWall(nameof(PartPlateFrameEndRectangle.ConstraintType), ConstraintTypeEnum.SameSurface.ToString());
            this.ColumnCut = CutFrameEndGeneral.SetCutfromfeSettings(this.ParentFrame, this.GetCutPropertyFrameEnd());
            this.ColumnTopPlate = new PartPlateFrameEndRectangle(this.ParentFrame, this.ParentFrame, PartInnerConnectionEnum.PlateToWall);
            this.ColumnTopPlate.CreatePlate();
            //Alt levhayı üst levhanın aynısı olarak yap.

            var cp = new CommandPanel();
            var par = cp.GetParameterBumpLipBase();
            par.Name = this.LocalNameToName("ColumnTop");
            // The opposite-face lips take the plate's sizes: EndPlateWidth 200 gives Width 200 and
            // LipDepth 200, at EndPlateThickness.
            var flip = par.ColumnFlipsAtOpposite.GetCreaterParameterData();
            flip.Thickness = this.EndPlateThickness;
            flip.Width = this.EndPlateWidth;
            flip.LipDepth = this.EndPlateWidth;
            flip.IsChecked = true;

            // Both top rectangles, outside and inside, are square, with EndPlateWidth on each
            // side.
            par.TopFlipRectAtOutside.Thickness = this.EndPlateThickness;
            par.TopFlipRectAtOutside.Height = this.EndPlateWidth;
            par.TopFlipRectAtOutside.Width = this.EndPlateWidth;

            par.TopFlipRectAtInside.Thickness = this.EndPlateThickness;
            par.TopFlipRectAtInside.Height = this.EndPlateWidth;
            par.TopFlipRectAtInside.Width = this.EndPlateWidth;


            var fr1 = cp.GetCommand(CommandPanelStateEnum.BumpLipByPlate) as ConnectionCreateCommandBumpLip;
            var se = fr1.CreateDefaultPartBase(true) as Connections.ConnectionParts.Bumps.BumpLipPart;
            se.InitializePartBase();
            this.BasePlate = se;
            var bplate = (se);
            // The lip part, now the detail's BasePlate, is placed at the top plate's work point,
            // so the top plate has to be created first.
            bplate.WorkPoint = this.ColumnTopPlate.WorkPoint;
            par.SetToConnection(se);
            bplate.PropertyPanelleri();
            bplate.SetPartsInner();
            bplate.Refresh();

            var gusset = new ConnectionCreateCommandGusset();
            var se1 = gusset.CreateDefaultPartBase();
             Gusset1 = (se1 as PartGussetRectangle);
            Gusset1.Name = this.LocalNameToName("Gusset1");
            Gusset1.InitializePartBase();
            Gusset1.SetGussetType(GussetTypeEnum.Rectangle);

            // The loop below sets both gussets' sizes and directions, with Gusset2 on the opposite
            // side (side -1).
            Gusset2 = Gusset1.CopyPart(true);
            Gusset2.Name = this.LocalNameToName("Gusset2");
            // The gussets under the top plate on the column's two faces across its height, in the
            // web's plane, as large and thick as the lips on the other two faces.
            foreach (var (g, side) in new[] { (Gusset1, 1), (Gusset2, -1) })
            {
                (g.B, g.H, g.Thickness) = (this.EndPlateWidth, this.EndPlateWidth, this.EndPlateThickness);
                (g.MainDirection, g.TopDirection) = (-this.ParentFrame.DirectionX, this.ParentFrame.DirectionZ * side);
                // Negating TopDirection negates the cross product, so the two gussets' normals
                // point opposite ways.
                g.Normal = g.MainDirection.Cross(g.TopDirection);
                // Each centre is half the column's Height from DrawEnd: with Height 300, Gusset1
                // sits at DrawEnd + 150·DirectionZ and Gusset2 at DrawEnd − 150·DirectionZ.
                g.center = this.ParentFrame.DrawEnd + g.TopDirection * (this.ParentFrame.Height / 2);
            }

 

            // Runs after BasePlate is built, so the top plate can take it as a reference.
            this.ColumnTopPlate.SetPartsInner();
            this.ColumnTopPlate.CreatePartReferences(this.BasePlate);
 

        }


        #endregion

        #region===========FEM STUFF===========
 
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // The detail's constraints come from the feedback's negative constraint for outer
            // frame connections, applied to this detail's connection.
            feedback.SetNegativeConstraintForOuterFrameConnections.SetConnectionConstraints(this.DetailConnection);
        }
        #endregion
        #region==========Get Set===========
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // The parameters are ignored, and the result is always true.
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        #endregion

        #region==========Samples============
     
        public override void CreateSampleConnection()
        {

           

        }

        #endregion


    }
}
