namespace ZENTEZO.Structures.Connections.ColumnSplices
{
    /// <summary>
    /// this is a type of connection 
    /// </summary>
    public partial class ColumnSplice1 : ColumnSpliceBase
    {
     
        /// <summary>
        /// Parts are not created here; they are sized and placed in SetPartsInner.
        /// </summary>
        public ColumnSplice1()
        {
        }

        #region Plates

        public ConnectionParts.SplicePlates.SplicePlate PlateTop { get; set; }
        public ConnectionParts.SplicePlates.SplicePlate PlateBottom { get; set; }
        public ConnectionParts.SplicePlates.SplicePlate PlateRight { get; set; }
        public ConnectionParts.SplicePlates.SplicePlate PlateLeft { get; set; }
        #endregion

        #region Bolt

        public Connectors.BoltConnectors.BoltFrameSplicePlate BoltTop1 { get; set; }
        public Connectors.BoltConnectors.BoltFrameSplicePlate BoltTop2 { get; set; }
        public Connectors.BoltConnectors.BoltFrameSplicePlate BoltBottom1 { get; set; }
        public Connectors.BoltConnectors.BoltFrameSplicePlate BoltBottom2 { get; set; }
        public Connectors.BoltConnectors.BoltFrameSplicePlate BoltWeb1 { get; set; }
        public Connectors.BoltConnectors.BoltFrameSplicePlate BoltWeb2 { get; set; }

        #endregion

        #region Cut

        public ConnectionCuts.CutFrameFrameEnd Cut { get; set; }

        #endregion


        #region Public

        /// <summary>
        /// Sizes all plates and bolts from the column section. The value from the level length
        /// becomes the thickness of every splice plate.
        /// </summary>
        public override void SetPartsInner()
        {
            var before = new[] { PlateTop, PlateBottom, PlateRight, PlateLeft };
            PlateTop = new ConnectionParts.SplicePlates.SplicePlate(); PlateBottom = new ConnectionParts.SplicePlates.SplicePlate();
            PlateRight = new ConnectionParts.SplicePlates.SplicePlate(); PlateLeft = new ConnectionParts.SplicePlates.SplicePlate();


            double flanj1 = Column.Height;

            double flanj2 = Column.Width;

            double flanj3 = ParentModel.GetLengthByLevel(this.Level);

            // Normalises the level length before it is used as the thickness of all four plates
            // and in the side plate heights.
            flanj3 = flanj3.ToPositiveNumberSetZeroOr20(20);


            double web1 = ColumnTop.Height;
            double web2 = ColumnBottom.Height;


            var plateTop = this.PlateTop.SetPlate();
            plateTop.Height.Value = web1;
            plateTop.Thickness.Value = flanj3;
            plateTop.Width.Value = flanj2;
            plateTop.Plane = ConnectionDirection3D.SHORTTOLONG;
            plateTop.PlatePositions.StartVertical = plateTop.PlatePositions.Start3D.Y = flanj1;
            plateTop.AnchorNr = 0;


            var plateBottom = this.PlateBottom.SetPlate();
            plateBottom.Height.Value = web2;
            plateBottom.Thickness.Value = flanj3;
            plateBottom.Width.Value = flanj2;
            plateBottom.Plane = ConnectionDirection3D.SHORTTOLONG;
            plateBottom.PlatePositions.StartVertical = plateBottom.PlatePositions.Start3D.Y = 0;
            plateBottom.AnchorNr = 0;


            var plateRight = this.PlateRight.SetPlate();
            // The right plate is taller than the section by one thickness at each end. For
            // example, height 300 and thickness 20 give 340.
            var h = flanj1 + 2 * flanj3;
            plateRight.Height.Value = h;
            plateRight.Thickness.Value = flanj3;
            plateRight.Width.Value = WebClearDepth;
            plateRight.Plane = ConnectionDirection3D.SHORTTOSHORT;
            plateRight.PlatePositions.StartHorizontal = plateRight.PlatePositions.Start3D.X = 20;
            plateRight.PlatePositions.StartVertical = plateRight.PlatePositions.Start3D.Y = 20;
            plateRight.AnchorNr = 0;


            var plateLeft = this.PlateLeft.SetPlate();
            // The left plate, on the web's other face, is as long as the right one: the web bolts
            // go through both. For example, 300 and 20 give 340.
            var w = h;
            plateLeft.Height.Value = w;
            plateLeft.Thickness.Value = flanj3;
            plateLeft.Width.Value = WebClearDepth;
            plateLeft.Plane = ConnectionDirection3D.SHORTTOSHORT;
            plateLeft.PlatePositions.StartHorizontal = plateLeft.PlatePositions.Start3D.X = 20;
            plateLeft.PlatePositions.StartVertical = plateLeft.PlatePositions.Start3D.Y = flanj3;
            plateLeft.AnchorNr = 0;
            Lay(PlateRight, "CS.PlateRight", Utility.ReferanceSide.web1_H1); Lay(PlateLeft, "CS.PlateLeft", Utility.ReferanceSide.web2_H1);

            // dublicate plates
            var PlateTop2 = this.PlateTop.DublicatePlate(ColumnDirection.StartRight);
            // The copies made toward StartRight are the second members of each pair. The web bolts
            // below go through both web plates (PlateRight and PlateLeft) and the web.
            var PlateBottom2 = this.PlateBottom.DublicatePlate(ColumnDirection.StartRight);
            var PlateRight2 = this.PlateRight.DublicatePlate(ColumnDirection.StartRight);
            var PlateLeft2 = this.PlateLeft.DublicatePlate(ColumnDirection.StartRight);



            #region Bolt



            // Each flange group on both flange plates, the second the first mirrored across the
            // width: a line either side of the web on each flange.
            BoltTop1 = new Connectors.BoltConnectors.BoltFrameSplicePlate(this.Column, this.PlateTop, this.PlateBottom);
            BoltTop2 = new Connectors.BoltConnectors.BoltFrameSplicePlate(this.Column, this.PlateTop, this.PlateBottom);
            this.BoltTop1.Diameter = 16;
            this.BoltTop1.IsNegative = false;

            this.BoltTop1.Translate_1 = ConnectionDirection3D.SHORTTOLONG;
            this.BoltTop1.Bolt_PositionsOnPlane.Column = 1;
            this.BoltTop1.Bolt_PositionsOnPlane.Row = 2;
            this.BoltTop1.Bolt_PositionsOnPlane.VerticalTopDistance = 40;
            this.BoltTop1.Bolt_PositionsOnPlane.FirstColumnSeparation = 50;

            this.BoltTop1.Translate_2 = ConnectionDirection3D.SHORTTOSHORT;
            this.BoltTop1.Bolt_PositionsOnPlane.HorizontalRightEdge = 125;


            // BoltTop2 takes every setting from BoltTop1. Set BoltTop1 first, or these copies pick
            // up stale values.
            this.BoltTop2.Diameter = this.BoltTop1.Diameter;
            this.BoltTop2.IsNegative = this.BoltTop1.IsNegative;
            this.BoltTop2.Bolt_PositionsOnPlane.Column = this.BoltTop1.Bolt_PositionsOnPlane.Column;
            this.BoltTop2.Bolt_PositionsOnPlane.Row = this.BoltTop1.Bolt_PositionsOnPlane.Row;
            this.BoltTop2.Bolt_PositionsOnPlane.VerticalTopDistance = this.BoltTop1.Bolt_PositionsOnPlane.VerticalTopDistance;

            this.BoltTop2.Bolt_PositionsOnPlane.FirstColumnSeparation = this.BoltTop1.Bolt_PositionsOnPlane.FirstColumnSeparation;
            // Mirrors the bolt edge distance across the width. For example, width 300 gives 300
            // - 125 = 175.
            this.BoltTop2.Bolt_PositionsOnPlane.HorizontalRightEdge = flanj2 -
            this.BoltTop1.Bolt_PositionsOnPlane.HorizontalRightEdge;

            this.BoltTop2.Translate_1 = this.BoltTop1.Translate_1;
            this.BoltTop2.Translate_2 = this.BoltTop1.Translate_2;

            // Each flange plate at least as long as its bolts need on either side of the joint:
            // the end distance, the rows' pitch and 1.5 holes off the joint (EN 1993-1-8 Table 3.3).
            // On a rebuild, the previous plates pass the user's thickness and material to the new ones.
            var rows = BoltTop1.Bolt_PositionsOnPlane;
            var flangelength = plateTop.Height.Value = plateBottom.Height.Value = System.Math.Max(web1, 2 * (rows.VerticalTopDistance + (rows.Row - 1) * rows.FirstColumnSeparation + 1.5 * (BoltTop1.Diameter + 2)));
            Lay(PlateTop, "CS.PlateTop", Utility.ReferanceSide.H1); Lay(PlateBottom, "CS.PlateBottom", Utility.ReferanceSide.H2);
            for (int i = 0; i < 4; i++) new[] { PlateTop, PlateBottom, PlateRight, PlateLeft }[i].SetToOtherDetail(before[i]);

            // in inner it is copied
            this.BoltBottom1 = (Connectors.BoltConnectors.BoltFrameSplicePlate)this.BoltTop1.Clone();
            this.BoltBottom1.Translate_1 = ConnectionDirection3D.SHORTTOLONG;
            // Measures the bottom bolts from the opposite face. For example, height 300 gives
            // 300 - 40 = 260.
            this.BoltBottom1.Bolt_PositionsOnPlane.VerticalTopDistance = flangelength -
            this.BoltTop1.Bolt_PositionsOnPlane.VerticalTopDistance;
            this.BoltBottom2 = (Connectors.BoltConnectors.BoltFrameSplicePlate)this.BoltTop2.Clone();
            this.BoltBottom2.Translate_1 = BoltBottom1.Translate_1;
            this.BoltBottom2.Bolt_PositionsOnPlane.VerticalTopDistance = BoltBottom1.Bolt_PositionsOnPlane.VerticalTopDistance;

            // The web bolts are smaller than the flange bolts, with three rows in one column. The
            // second group, the lower column's, uses the top distance mirrored on the web plates'
            // length, like the bottom flange bolts.
            var tr1 = ConnectionDirection3D.SHORTTOLONG;
            var generatebolt1 = new Connectors.BoltConnectors.BoltFrameSplicePlate(this.Column, this.PlateRight, this.PlateLeft);
            generatebolt1.Diameter = 14;
            generatebolt1.IsNegative = false;
            generatebolt1.Translate_1 = tr1;
            generatebolt1.Bolt_PositionsOnPlane.Column = 1;
            generatebolt1.Bolt_PositionsOnPlane.Row = 3;
            generatebolt1.Bolt_PositionsOnPlane.FirstColumnStart = 50;
            generatebolt1.Bolt_PositionsOnPlane.VerticalTopDistance = this.BoltTop1.Bolt_PositionsOnPlane.VerticalTopDistance;

            var generatebolt2 = new Connectors.BoltConnectors.BoltFrameSplicePlate(this.Column, this.PlateRight, this.PlateLeft);
            generatebolt2.Diameter = generatebolt1.Diameter;
            generatebolt2.IsNegative = generatebolt1.IsNegative;
            generatebolt2.Translate_1 = tr1;
            generatebolt2.Bolt_PositionsOnPlane.Column = 1;
            generatebolt2.Bolt_PositionsOnPlane.Row = generatebolt1.Bolt_PositionsOnPlane.Row;
            generatebolt2.Bolt_PositionsOnPlane.FirstColumnStart = 50;
            generatebolt2.Bolt_PositionsOnPlane.VerticalTopDistance = h -
            this.BoltTop1.Bolt_PositionsOnPlane.VerticalTopDistance;

            BoltWeb1 = generatebolt1; BoltWeb2 = generatebolt2;
            // Adds a bolt count and diameter line to each plate's report.
            BoltTop1.Plate.AddReportParagraph($"{Bolt.Count} diameter {this.BoltTop1.Diameter.ToInt()} MM ");
            BoltWeb1.Plate.AddReportParagraph($"{Bolt.Count} diameter {generatebolt1.Diameter.ToInt()} MM ");

            #endregion


            #region Cut
            // Cuts ColumnTop against Column. Priority 1 sets its order among other cuts.
            this.Cut = new ConnectionCuts.CutFrameFrameEnd(this.ColumnTop, this.Column);
            this.Cut.Proritize = 1;
            #endregion

        }

        /// <summary>
        /// Left empty because every dimension comes from the column in SetPartsInner.
        /// </summary>
        public override void SetDefaults()
        {

        }

        #endregion

    }

}
