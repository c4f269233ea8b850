using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Welded haunched corner joint. It derives from Connection directly rather than from the mid
    /// base, so it carries its own Beam and Column inputs.
    /// </summary>
    public class ConnectionHaunchCornerWelded : Connection
    {

        public ConnectionHaunchCornerWelded()
        {

        
        
        }

        #region Models
        public void CreateConnection(Frame column, Frame beam)
        {

        }





        /// <summary>
        /// Returns null, so callers must handle the case of no constructor parameters.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        /// <summary>
        /// Reports success for any input, including null, because no parameter is read.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        #endregion

        #region Inputs

        public Frame Beam { get; set; }
        public Frame Column { get; set; }

      
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }
        #endregion

        #region Parts

        public override string ConnectionType => "c";


        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }

        public PartGussetTriangle GussetTriangle { get; set;}
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; }
        public float AltLevhaKaçıklık { get; set; }


        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }


        public CutFrameFrameEnd ColumnTopPlateCut { get; set; }

        /// <summary>
        /// SetTopPlateOptions runs last, so every rebuild resets the top-plate alignment and
        /// offset, overwriting values set earlier.
        /// </summary>
        public override void SetPartsInner()
        {

            CreateStiffners();
            CreateBottomHaunch();

            SetTopPlateOptions();
        }
      

        public TopPlateAlingOption TopPlateAlingOption { get; set; }

        public float TopPlateOfset { get; set; }
        #endregion

        private void CreateStiffners()
        {

        }

        /// <summary>
        /// The triangle gusset takes the next part number and its bottom plate takes the one after.
        /// </summary>
        private void CreateBottomHaunch()
        {

            GussetTriangle = new PartGussetTriangle(GetNextPartNumber(), this);
            GussetTriangleBottomPlate = new PartGussetTriangleBottom(GetNextPartNumber(), this);

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        /// <summary>
        /// Defaults are alignment to the internal face with zero offset.
        /// </summary>
        private void SetTopPlateOptions()
        {
            this.TopPlateAlingOption= TopPlateAlingOption.InternalFace;
            this.TopPlateOfset=0;

        }

        public override void SetDefaults()
        {
            
        }

        public override void CreateSampleConnection()
        {
        }
    }
}
