/*
 * Builds a haunch joint between a steel beam and a concrete element on
 * SteelBeamConcreteEndPlateBase: end plates, two anchor groups, a bottom haunch gusset, stiffener
 * plates, a shear bolt group and a cut of the concrete element. SetPartsInner makes the parts
 * through CreateParts, copies PlateBase and backplate upward, and fills AnchorTop's plate slots.
 * AnchorBottom is cloned from AnchorTop and takes PlateFooting. On the first build, SetPartsInner
 * calls SetDefaults, which sizes plates and anchors and lays the haunch and stiffener copies
 * through CreateBottomHaunch and CreateStiffners, and then runs SetPartsInner again. Sizes are
 * decimals such as 0.020, with thicknesses scaled by Foundations.WD.UFloat.m.
 */
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Numerics;

using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using XY = ZENTEZO.Graphics.Vector2d;
using Vector = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public partial class SteelBeamConcreteHaunchConnection : SteelBeamConcreteEndPlateBase
    {
        // Parts

        #region Parts
        public PartPlateFrameEndRectangle EndPlate { get; set; }
        /// <summary>
        /// SetDefaults sizes this plate 0.8 by 0.5 and 0.018 thick.
        /// </summary>
        public PartPlateFrameEndRectangle EndPlateConcrete { get; set; }

        public CutFrameElementPlane Cut { get; set; }

        public Connectors.AnchorFoundBasePlate AnchorTop { get; set; }
        /// <summary>
        /// Made in SetPartsInner by cloning AnchorTop, with PlateFooting in slot 0.
        /// </summary>
        public Connectors.AnchorFoundBasePlate AnchorBottom { get; set; }
        public PartGussetTriangle GussetTriangle { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; }

        #endregion


        #region Public

        /// <summary>
        /// Returns PlateBase, the same plate SetPartsInner puts in AnchorTop's slot 0.
        /// </summary>
        protected override PartPlate getanchorpartplate_forfea()
        {
            return this.PlateBase;
        }


        public override void SetPartsInner()
        {
            this.Level = this.ParentModel.GetStructureLevel(StructureLevel3D.Standart);


            this.ConcreteElement.AddReportParagraph("Column or Coloumn-ST",true);

            // This is read before CreateParts. If EndPlate is still null, this is the first build,
            // and that decides the SetDefaults call at the end.
            var first = EndPlate == null;
            CreateParts();


            var platebase = PlateBase ;
            var topplate = platebase.DublicatePlateWithDetaylar(ColumnDirection.StartTop);
            var backconp = backplate.DublicatePlateWithDetaylar(ColumnDirection.StartTop);



            #region Bolt


            // Slot 0 holds PlateBase. Slots 1 to 4 hold PlateBase's upward copy, backplate,
            // backplate's upward copy and the top stiffener.
            AnchorTop.Plates[0] = PlateBase;
            AnchorTop.Plates[1] = topplate;
            AnchorTop.Plates[2] = backplate;
            AnchorTop.Plates[3] = backconp;
            AnchorTop.Plates[4] = this.StiffnerTop;

            // Each call replaces AnchorBottom with a new clone, and also makes new upward copies
            // and a new Cut. The second pass therefore takes the place of the first pass's
            // objects.
            AnchorBottom = AnchorTop.Clone<AnchorFoundBasePlate>();

            AnchorBottom.Plates[0] = PlateFooting;



            #endregion

            #region Cut

            // The concrete element is cut against the upward copy of the base plate, with 0.200 as
            // the offset argument, at the top with priority 1.
            this.Cut = new CutFrameElementPlane(ConcreteElement, topplate, 0.200);

            this.Cut.Position = ConnectionPosition.TOP;
            this.Cut.Proritize = 1;
            #endregion

            // The defaults once, on the first parts, and the parts laid again with them, as the
            // other haunch joints take their defaults before their parts.
            if (first)
            {
                SetDefaults();
                SetPartsInner();
            }

        }


        /// <summary>
        /// PlateBase is copied toward StartTop, and that copy is copied toward StartRight. The two
        /// copies fill the bottom gusset's slots 0 and 1, and the second also becomes plateNer2.
        /// </summary>
        private void CreateBottomHaunch()
        {
            var platebase = PlateBase;
            var topplate = platebase.DublicatePlateWithDetaylar(ColumnDirection.StartTop);
            var plate2 = topplate.DublicatePlateWithDetaylar(ColumnDirection.StartRight);
            GussetTriangleBottomPlate.Plates[0] = topplate;
            GussetTriangleBottomPlate.Plates[1] = plate2;

            GussetTriangleBottomPlate.plateNer2 = plate2;
        }

        /// <summary>
        /// Slot 0 holds the top stiffener's own plate and slot 1 a copy moved by (0, -670, 0).
        /// Slots 2 and 3 hold two unmoved copies, which are then placed at 865 and 865 + 350 =
        /// 1215, both at 300.
        /// </summary>
        private void CreateStiffners()
        {
            var secondnewplate = StiffnerTop.PlatePositions.DublicatePlateWithDetaylar();
            var thridnewplate = StiffnerTop.PlatePositions.DublicatePlateWithDetaylar();
            var firstbaseplate = this.StiffnerTop.PlatePositions;
            var secondbaseplate = this.StiffnerTop.PlatePositions.DublicatePlateWithDetaylar(new Vector(0, -670, 0));

            GussetTriangle.Plates[0] = firstbaseplate.PartPlate;
            GussetTriangle.Plates[1] = secondbaseplate.PartPlate;
            GussetTriangle.Plates[2] = secondnewplate;
            GussetTriangle.Plates[3] = thridnewplate;

            secondnewplate.Setgantryforother(new XY(865, 300));
            thridnewplate.Setgantryforother(new XY(865 + 350, 300));

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        public override void SetDefaults()
        {


            #region Plates



            //senaryo 1 
            #region Beams

            this.EndPlate.Thickness = 0.020f * Foundations.WD.UFloat.m;
            this.EndPlate.PlatePositions.StartHorizontal = 0.010;
            this.EndPlate.PlatePositions.StartVertical = 0.010;
            // For example, height 0.400, width 0.180 and Tf 0.012 give a long side of 0.380 and a
            // short side of 0.172.
            this.EndPlate.SetPhasesShortTop(longsize: BeamProfilDetaylar.Height - 0.020, shortsize: BeamProfilDetaylar.Width + BeamProfilDetaylar.Tf - 0.020);

            this.EndPlateConcrete.Thickness = 0.018f * Foundations.WD.UFloat.m;
            this.EndPlateConcrete.PlatePositions.StartHorizontal = 0.010;
            this.EndPlateConcrete.PlatePositions.StartVertical = 0.010;
            this.EndPlateConcrete.SetPhasesShortTop(longsize: 0.8, shortsize: 0.5);

            #endregion

            #region Anchor

            // Both anchor groups get the same start offsets. This needs AnchorBottom, which
            // SetPartsInner has made before it calls SetDefaults.
            AnchorTop.PlatePosition.StartHorizontal = AnchorBottom.PlatePosition.StartHorizontal = 0.060;
            AnchorTop.PlatePosition.StartVertical = AnchorBottom.PlatePosition.StartVertical = 0.065;
            AnchorTop.AnchorDirection = ConnectionDirection3D.SHORTTOSHORT;

            AnchorTop.SetPhasesShortTop(longsize: 0.500, shortsize: 0.200);
            AnchorTop.Thickness = 0.020f * Foundations.WD.UFloat.m;

            AnchorBottom.SetPhasesShortTop(longsize: 0.500, shortsize: 0.200);
            AnchorBottom.Thickness = 0.020f * Foundations.WD.UFloat.m;


            AnchorBottom.Plates[0].Set(height: 0.15 * Foundations.WD.UFloat.m, width: 0.050 * Foundations.WD.UFloat.m, thickness: 0.08 * Foundations.WD.UFloat.m);
            AnchorBottom.Plates[0].PlatePositions.StartHorizontal =
            AnchorTop.Plates[0].PlatePositions.StartHorizontal = 0.020;

            AnchorBottom.Plates[0].PlatePositions.StartVertical =
            AnchorTop.Plates[0].PlatePositions.StartVertical = 0.03;
            #endregion
            #region Gussets



            #region HaunchBottom


            GussetTriangleBottomPlate.StartHorizontal1 = -0.120;
            GussetTriangleBottomPlate.StartHorizontal2 = -0.020;

            // Both haunch plates start at -0.780, while their horizontal starts differ by 0.100
            // (-0.120 and -0.020).
            GussetTriangleBottomPlate.StartVertical1 = GussetTriangleBottomPlate.StartVertical2 = -0.780;

            GussetTriangleBottomPlate.SetPhasesTop(size1: 0.200 * Foundations.WD.UFloat.m, size2: 0.200 * Foundations.WD.UFloat.m);
            GussetTriangleBottomPlate.Thickness = 0.030f * Foundations.WD.UFloat.m;

            // The bottom haunch copies are laid only after the gusset's starts, sizes and
            // thickness are set.
            CreateBottomHaunch();
            #endregion

            #region Stiffner
            // Punches a rectangle from (300, 300) to (385, 420), 85 by 120, in the top stiffener
            // plate.
            this.StiffnerTop.Plate.PunchRectangules.Add(new PlatePosition2D() { Start2D = new XY(300, 300), End2D = new XY(385, 420) });
            this.StiffnerTop.PlatePositions.SetPhasesTop(longsize: 0.700 * Foundations.WD.UFloat.m, shortsize: 0.200 * Foundations.WD.UFloat.m);
            this.StiffnerTop.PlatePositions.Start2D = new XY(0.00, 0.00);

            this.StiffnerTop.PlatePositions.PartPlate.Thickness = 0.020f * Foundations.WD.UFloat.m;

            // The stiffener copies are made after the stiffener's size, start and thickness are
            // set.
            this.CreateStiffners();
            #endregion
            #endregion

            #endregion

            #region Shear Bolt

            // A 2 by 2 group of 0.016 bolts, with its first column at 0.08 and its first row at
            // 0.09.
            ShearBolt.Countrow = 2;
            ShearBolt.Countcolumn = 2;
            ShearBolt.Diameter = 0.016;
            ShearBolt.FirstColumnStart = 0.08;
            ShearBolt.VerticalTopDistance = 0.09;
            ShearBolt.FirstFirstRowDistance = 0.09;
            ShearBolt.Lmin = 0.09;
            ShearBolt.Penetration = 0.01;


            #endregion

            #region Cut


            #endregion


            #region BasePlateDefaults

            #endregion


            #region Feed

            #endregion

        }



        #endregion

    }

}
