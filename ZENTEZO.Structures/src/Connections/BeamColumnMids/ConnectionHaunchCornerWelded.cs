using System.Linq;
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
        /// <summary>
        /// The members are set before the parts, which read them; the defaults once, before the
        /// first parts.
        /// </summary>
        public void CreateConnection(Frame column, Frame beam)
        {
            Column = column; Beam = beam;
            Base = beam;
            SetConnectionStructureElements(column, beam);
            SetDefaults();
            SetParts();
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
            return CreateFemModelInfo(Column, false, Beam);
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
        /// The top plate's alignment and offset are the connection's defaults (SetDefaults), so
        /// a rebuild keeps what the editor set.
        /// </summary>
        public override void SetPartsInner()
        {
            if (Column == null || Beam == null)
                return;
            CreateStiffners();
            CreateBottomHaunch();
        }
      

        public TopPlateAlingOption TopPlateAlingOption { get; set; }

        public float TopPlateOfset { get; set; }
        #endregion

        /// <summary>
        /// The column's web plates on either side of its web where the beam meets it, each with
        /// its stiffeners at the beam's flanges.
        /// </summary>
        private void CreateStiffners()
        {
            WebPlateLeft = new WebPlate(Column, Beam);
            WebPlateLeft.CreateStiffeners();
            WebPlateRight = new WebPlate(Column, Beam) { IsLeft = false };
            WebPlateRight.CreateStiffeners();
            AddConnectionElementsInner(WebPlateLeft.Stiffeners.Concat(WebPlateRight.Stiffeners).ToArray());
        }

        /// <summary>
        /// The triangle gusset takes the next part number and its bottom plate takes the one after;
        /// the haunch stands under the beam at the column's face, welded to the beam; the column's
        /// stiffeners in line with its flange.
        /// </summary>
        private void CreateBottomHaunch()
        {

            GussetTriangle = new PartGussetTriangle(GetNextPartNumber(), this);
            GussetTriangleBottomPlate = new PartGussetTriangleBottom(GetNextPartNumber(), this);
            GussetTriangle.LayHaunch(GussetTriangleBottomPlate, Beam, Column, false, true);
            AddConnectionElementsInner(WebPlateLeft.CreateHaunchStiffener(GussetTriangle), WebPlateRight.CreateHaunchStiffener(GussetTriangle));
            AddConnectionElementsInner(new Weld(Beam, GussetTriangle), new Weld(Beam, GussetTriangleBottomPlate));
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
            SetTopPlateOptions();
        }

        public override void CreateSampleConnection()
        {
        }
    }
}
