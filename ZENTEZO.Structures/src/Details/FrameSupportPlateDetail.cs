/*
 * Attaches a support plate detail to a frame. CreateDetail checks the frame, then works in one
 * transaction. It sets the frame as parent, fixes the constraint type and a non-inverted offset,
 * and runs calculation, execute, part layout and changes. It then adds the detail connection to
 * the frame's connection list before updating.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
namespace ZENTEZO.Structures.Details
{
   public partial class FrameSupportPlateDetail: Detail
    {
        #region======Suoort Plate Props========
       
        #endregion


        public FrameSupportPlateDetail()
        {
        }
        #region==========Methods=============

        public void CreateDetail(Frame frame)
        {
            // A null frame writes an error line and returns before any transaction starts.
            if (frame == null)
            {
                this.WriteErrorLine("Parent frame not found");
                return;
            }
            using (var tran = ITransaction.Begin("Create splice plate"))
            {
                // Set first, because ParentFrame.ConnectionElements below reads the frame back
                // through this property.
                ParentFrame = frame;
                this.ConstraintType = ConstraintTypeEnum.SameLocals;
                this.InvertOffset = false;


                this.CalculationExecute(true);
                this.Execute();
                this.SetPartsInner();
                this.CreateChanges();

                this.ParentFrame.ConnectionElements.Add(this.DetailConnection);
                this.IConnectionUpdate();
                tran.Commit();

            }
        }
        public Frame ParentFrame
        {
            get
            {
                // Null when the parent element is not a Frame.
                return this.DetailConnection.ParentElement as Frame;
            }
            set
            {
                this.DetailConnection.ParentElement = value;
            }
        }


        #endregion
      


        #region=========Layout=============
        public override void SetPartsInner()
        {
        }
        #endregion
   
        #region===========FEM STUFF===========
        protected internal override void CreateChanges()
        {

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
            // Returns null, not an empty array.
            return null;
        }
        #endregion

     

        public override void CreateSampleConnection()
        {

        }
    }
}
