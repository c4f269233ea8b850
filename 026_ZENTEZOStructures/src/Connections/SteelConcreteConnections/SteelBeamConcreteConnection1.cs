using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

 

 

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public partial class SteelBeamConcreteConnection1 : SteelBeamConcreteEndPlateBase
    {
        #region Parts

        public PartPlateFrameEndRectangle  EndPlate { get; set; }

        public PartPlateFrameEndRectangle EndPlateConcrete { get; set; }

        public CutFrameElementPlane Cut { get; set; }


        public Connectors.AnchorFoundBasePlate Anchor { get; set; }

        #endregion

        /// <summary>
        /// Gives PlateBase as the plate the anchors use in the FEM model.
        /// </summary>
        protected override PartPlate getanchorpartplate_forfea()
        {
            return
                this.PlateBase;
        }

        #region Public

        /// <summary>
        /// Uses the standard level. Anchor slot 0 must be PlateBase before SetDefaults resizes
        /// Anchor.Plates[0].
        /// </summary>
        public override void SetPartsInner()
        {

            this.Level = this.ParentModel.GetStructureLevel(StructureLevel3D.Standart);


            this.ConcreteElement.AddReportParagraph("Column or Coloumn-ST");

            var rapor = this.SetReportParagraphPartsTest(this.PlateBase);
            // Bolt Settings
            #region Bolt

            Anchor.IsCheckVersion4 = true;
            Anchor.Plates[0] = PlateBase;
            #endregion


            #region Cut

            // Cuts the concrete element at the base plate with a 0.150 offset, at the top with
            // priority 1.
            this.Cut = new CutFrameElementPlane(ConcreteElement, PlateBase, 0.150);

            this.Cut.Position =  ConnectionPosition.TOP;
            this.Cut.Proritize = 1;

            #endregion

        }


        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }


        public override void SetDefaults()
        {


            #region Plates




            //senaryo 1 
            #region Beams

            this.EndPlate.Thickness = 0.020f;
            this.EndPlate.PlatePositions.StartHorizontal = 0.010;
            this.EndPlate.PlatePositions.StartVertical = 0.010;
            // For example, height 0.40, width 0.18 and Tf 0.012 give a long side of 0.38 and a
            // short side of 0.172.
            this.EndPlate.SetPhasesShortTop(longsize: BeamProfilDetaylar.Height - 0.020, shortsize: BeamProfilDetaylar.Width + BeamProfilDetaylar.Tf - 0.020);


            this.EndPlateConcrete.Thickness = 0.018f;
            this.EndPlateConcrete.PlatePositions.StartHorizontal = 0.010;
            this.EndPlateConcrete.PlatePositions.StartVertical = 0.010;
            this.EndPlateConcrete.SetPhasesShortTop(longsize: 0.7, shortsize: 0.500);
            #endregion


            #region Anchor
            Anchor.AnchorDirection = ConnectionDirection3D.DOWN;
            // 0.150 / 2 = 0.075.
            Anchor.PlatePosition.StartHorizontal = 0.150/2;

            Anchor.SetPhasesShortTop(longsize: 0.500, shortsize: 0.200);

            // Resizes the slot 0 plate, which SetPartsInner assigns as PlateBase, to 0.25 by 0.25
            // by 0.040.
            Anchor.Plates[0].Set(height: 0.25, width: 0.25, thickness: 0.040);
            Anchor.Plates[0].PlatePositions.StartHorizontal = 0.020;
            Anchor.Plates[0].PlatePositions.StartVertical = 0.03;
            #endregion
            #region Gussets
            #endregion


            #endregion



            #region BasePlateDefaults

            #endregion

        }



        #endregion
    }

}
