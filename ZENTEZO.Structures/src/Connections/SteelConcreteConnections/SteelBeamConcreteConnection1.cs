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

            #region Plates

            // The beam's end closed by its end plate (welded all round), and behind it the plate
            // on the concrete the anchors hold (PlateBase, the concrete's end plate), wider than
            // the section by two anchor edge distances a side, as a column's base plate is.
            // Made once, so the sizes SetDefaults and the editor give them stay on a rebuild.
            if (Anchor == null) Anchor = new Foundations.AnchorFoundBasePlateBox(20, 2, 2);
            if (EndPlate == null)
            {
                EndPlate = new PartPlateFrameEndRectangle("EndPlate", Beam, Utility.ReferanceSide.H2);
                EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();
                EndPlateConcrete = new PartPlateFrameEndRectangle("EndPlateConcrete", Beam, Utility.ReferanceSide.H2);
                EndPlateConcrete.SetDefault();
                var e = (Anchor as Foundations.AnchorFoundBasePlateBox)?.EdgeDistance ?? 0;
                EndPlateConcrete.Lenght = (float)Beam.Height + 4 * e;
                EndPlateConcrete.Width = (float)Beam.Width + 4 * e;
            }
            Parts.Add(EndPlate); Parts.Add(EndPlateConcrete);
            PlateBase = EndPlateConcrete;
            #endregion

            var rapor = this.SetReportParagraphPartsTest(this.PlateBase);
            // Bolt Settings
            #region Bolt

            Anchor.IsCheckVersion4 = true;
            Anchor.Plates[0] = PlateBase;
            #endregion


            #region Cut

            // Cuts the concrete element at the base plate with a 150 offset, at the top with
            // priority 1.
            this.Cut = new CutFrameElementPlane(ConcreteElement, PlateBase, 150);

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

            this.EndPlate.Thickness = 20;
            this.EndPlate.PlatePositions.StartHorizontal = 10;
            this.EndPlate.PlatePositions.StartVertical = 10;
            // For example, height 400, width 180 and Tf 12 give a long side of 380 and a short
            // side of 172.
            this.EndPlate.SetPhasesShortTop(longsize: BeamProfilDetaylar.Height - 20, shortsize: BeamProfilDetaylar.Width + BeamProfilDetaylar.Tf - 20);


            this.EndPlateConcrete.Thickness = 18;
            this.EndPlateConcrete.PlatePositions.StartHorizontal = 10;
            this.EndPlateConcrete.PlatePositions.StartVertical = 10;
            this.EndPlateConcrete.SetPhasesShortTop(longsize: 700, shortsize: 500);
            #endregion


            #region Anchor
            Anchor.AnchorDirection = ConnectionDirection3D.DOWN;
            // 150 / 2 = 75.
            Anchor.PlatePosition.StartHorizontal = 150/2;

            Anchor.SetPhasesShortTop(longsize: 500, shortsize: 200);

            // Resizes the slot 0 plate, which SetPartsInner assigns as PlateBase, to 250 by 250 by
            // 40.
            Anchor.Plates[0].Set(height: 250, width: 250, thickness: 40);
            Anchor.Plates[0].PlatePositions.StartHorizontal = 20;
            Anchor.Plates[0].PlatePositions.StartVertical = 30;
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
