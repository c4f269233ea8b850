/*
 * Builds a column-to-foundation connection on ConnectionCFBase. SetPartsInner offsets the column,
 * places a base plate and cuts the column at it, then picks the anchor layout from the flip type
 * of the column's end node and places the plate again. After that it adds the concrete block, a
 * hole, the welds and the short stiffeners, keeping any part that already exists and only placing
 * it again. Thirteen visibility flags drive the stiffeners: SetVisiblity copies twelve of them
 * onto the dock parts, and CreateGussetPlate builds stiffeners only at the visible docks. The
 * Get…Gussets methods size other stiffener sets from the rectangle of the column's base cut, so
 * SetPartsInner must have made that cut first.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.FemModels;
using System;
using System.Linq;
using FrameElementLinePlane = ZENTEZO.Structures.Connections.ConnectionCuts.ColumnCutPlane;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCF2 : ConnectionCFBase
    {
        //sonradan eklendi

        #region PROPERTIES

        public FoundationShearFrame ShearFrame
        {
            get { return mShearFrame; }
            set { SetProperty(ref mShearFrame, value); }
        }
        private FoundationShearFrame mShearFrame;


        /// <summary>
        /// Betonda olabilen delikler için yapılan dnöüşüm
        /// </summary>
        public ConnectionCuts.CutBaseConcreteHole Hole
        {
            get { return mHole; }
            set { SetProperty(ref mHole, value); }
        }
        private ConnectionCuts.CutBaseConcreteHole mHole;



        #endregion


        /// <summary>
        /// Runs in a fixed order: columns, base plate, column cut, anchors, a second base-plate
        /// placement, concrete, hole, welds, stiffeners. Later steps read parts made by earlier
        /// ones: the cut is taken at the base plate, and the welds and stiffeners attach to it.
        /// </summary>
        public override void SetPartsInner()
        {
            // Comes first, so every part below is placed against the offset column.
            this.CreateOffsetedColumns();

            //Parça oluşturma-------------BASEPLATE

            if (BasePlate == null)
            {
                // Made only when missing, so a plate from an earlier build keeps its settings and
                // is only placed again.
                BasePlate = new PartBasePlateBoxSection();
            }


            // First placement at the column origin, ahead of the cut that is taken at this plate.
            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));

            BasePlate.SetParents(this);

            // Called with no plates, so the column is cut at its base plate (ColumnEndCuts[0]).
            this.CreateColumnCut();

            //Anchorlar:-----------------

            if (Anchor == null)
            {
                // Made only when missing. SetDefaults builds one with (20, 5, 4), and the cast to
                // AnchorFoundBasePlateBox below needs that type.
                Anchor = new AnchorFoundBasePlateBox();
            }



            //Anchorlara yerlerini verme


            var colend = Columns[0].EndNode as ZENTEZO.Structures.StructureElements.RelaConnections.RelaNode;
            // xflip gives Location3, yflip Location2, xyflip Location4, and anything else (a node
            // that is no RelaNode too) Location1.
            if (colend?.RelaPositionType == ZENTEZO.Structures.StructureElements.RelaConnections.RelaNode.RelaType.xflip)
            {
                ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location3;
            }
            else if (colend?.RelaPositionType == ZENTEZO.Structures.StructureElements.RelaConnections.RelaNode.RelaType.yflip)
            {
                ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location2;
            }
            else if (colend?.RelaPositionType == ZENTEZO.Structures.StructureElements.RelaConnections.RelaNode.RelaType.xyflip)
            {
                ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location4;
            }
            else
            {
                ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location1;
            }

            //bütün pozisyonlar hazırlandıktan sonra cordinata aktarılıyor
            //cordina design sırasında değişmiyor anchorlar değişince ;
            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));




            //Concrete-----------------
            if (concrete == null)
            {
                // Made only when missing, then placed at the column origin on every build.
                concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
            }


            concrete.SetCordinatesWRTColumn(new Point(0, 0));

            concrete.SetParents(this);

            // The hole object is kept between builds, but its radius is set back to 150 on each
            // call, so a radius changed elsewhere does not survive SetPartsInner.
            if (Hole == null)
            {
                Hole = new ConnectionCuts.CutBaseConcreteHole();
            }

            Hole.Radius = 150;
            Hole.SetCordinatesWRTColumn(new Point(0, 0));







            // Resolves to this class's private CreateWelds, which makes a new FoundationWeld on
            // every build.
            this.CreateWelds();
            // Last, because each stiffener is welded to BasePlate and sized from the column, both
            // of which must already be in place.
            this.CreateGussetPlate();


        }



        #region GUSSET&WELD PLATES

        /// <summary>
        /// Groups the base plate, the anchor's weld part and the anchor plate into a new
        /// FoundationWeld on each call, replacing the previous Weld. The cast needs Anchor to be an
        /// AnchorFoundBasePlateBox.
        /// </summary>
        private void CreateWelds()
        {
            // The columns' welds on the base plate, which put it in their assembly.
            base.CreateWelds();
            Weld = new FoundationWeld();
            Weld.Add(BasePlate);
            Weld.Add(Anchor.GetWeldPart());
            Weld.Add(((AnchorFoundBasePlateBox)Anchor).AnchorPlate as Part);

        }

        /// <summary>
        /// The short stiffeners at the docks shown (SetVisiblity), sized as
        /// GetTopBottomGussetsinner and GetLeftRightGussetsinner size them from the section's
        /// width b: as thick as the web and the weld's leg; those beyond the flanges (top at 0°,
        /// bottom at 180°) 0.15 b out and 0.2 b high, those beyond the flange tips (left at 90°,
        /// right at 270°) 0.2 b out and 0.15 b high; the corner ones flush with the section's
        /// sides. Each is welded to the column and the base plate.
        /// </summary>
        private void CreateGussetPlate()
        {
            // Runs first so each dock's Visible flag matches the class flags before the Where
            // filter below reads it.
            SetVisiblity();
            var column = Columns[0];
            // h and b are half the section's height and width, and t is the web plus the weld leg.
            // For example, width 200 gives b = 100, so a flange stiffener is 0.15·200 = 30 out and
            // 0.2·200 = 40 high, and a tip stiffener is 40 out and 30 high.
            float h = (float)column.Height / 2, b = (float)column.Width / 2, t = column.EndSectionInfo.Web + WeldSizes.Leg;
            // For example, b = 100 and t = 12 give side = 94, the offset of a corner stiffener's
            // centre from the axis, so that its outer face lies on the section's side.
            float side = b - t / 2, sideh = h - t / 2;
            // Each dock with its angle, its start off the axis and its offset a quarter turn on.
            var docks = new (FoundStiffDockEk dock, float angle, float ofset, float normal)[]
            {
                (TopFrontBack, 0, h, 0), (TopLeftFrontBack, 0, h, side), (TopRightFrontBack, 0, h, -side), (BottomFrontBack, 180, h, 0),
                (BottomLeftFrontBack, 180, h, -side), (BottomRightFrontBack, 180, h, side),
                (LeftFrontBack, 90, b, 0), (LeftTopFrontBack, 90, b, -sideh), (LeftBottomFrontBack, 90, b, sideh),
                (RightFrontBack, 270, b, 0), (RightTopFrontBack, 270, b, sideh), (RightBottomFrontBack, 270, b, -sideh),
            };
            // Stiffeners is rebuilt from scratch, so a hidden dock loses its stiffener. The lambda
            // also writes the angle and both offsets onto each visible dock object as ToArray
            // enumerates it.
            Stiffeners = docks.Where(d => d.dock.Visible).Select(d =>
            {
                (d.dock.RotationZ, d.dock.ofset, d.dock.normalofset) = (d.angle, d.ofset, d.normal);
                // True for the 0° and 180° docks (beyond the flanges) and false for 90° and 270°,
                // which picks the swapped B and H factors.
                var flange = d.angle % 180 == 0;
                return new PartFoundationStiffnerEk(column, d.dock, true) { Thickness = t, B = (flange ? 0.15f : 0.2f) * 2 * b, H = (flange ? 0.2f : 0.15f) * 2 * b };
            }).ToArray();
            // Each stiffener gets two welds, one to the column and one to the base plate.
            foreach (var stiffener in Stiffeners)
                AddConnectionElementsInner(new Connectors.Welds.Weld(column, stiffener), new Connectors.Welds.Weld(BasePlate, stiffener));
        }

        /// <summary>
        /// Four long stiffeners sized from the base cut's rectangle: height 0.2 of its vertical
        /// extent d1 and width 0.15 of its horizontal extent d2. For example, a 300 × 200 cut gives
        /// height 60 and width 30. Each plate is bounded by both the column's end and start cut
        /// planes.
        /// </summary>
        public PartFoundationStiffnerUzun[] GetGussetLong()
        {
            var column = this.SingleColumn;

            var PlateThk = column.EndSectionInfo.Web + WeldSizes.Leg;


            //kolon-temel kesitinden elde edilebilen en büyük dikdörtgen > temel gusset büyüklüğü
            //çünkü estetik açıdan temel anchor pleytleri hariç kolondan küçük olamaz.
            RectOfsetInfo tt = this.ColumnEndCuts[0].GetRectProperties();
            // Needs ColumnEndCuts[0], which exists only after SetPartsInner has called
            // CreateColumnCut.
            float d1 = tt.Top - tt.Bottom;
            float d2 = tt.Right - tt.Left;
            var Height = 2 * 0.1f * d1;
            var Width = 1.5f * 0.1f * d2;



            //ilk parça end kesiti için toppar
            //2ci parça end kesti için bottom

            FrameElementLinePlane[] cutplaneelements = new[] { column.EndCutPlaneElement.CutPlane, column.StartCutPlaneElement.CutPlane };

            PartFoundationStiffnerUzun fsu1 = new PartFoundationStiffnerUzun(PlateThk, Width, Height, BoundSides.TopLeft, cutplaneelements);

            PartFoundationStiffnerUzun fsu2 = new PartFoundationStiffnerUzun(PlateThk, Width, Height, BoundSides.TopRight, cutplaneelements);

            PartFoundationStiffnerUzun fsu3 = new PartFoundationStiffnerUzun(PlateThk, Width, Height, BoundSides.BottomLeft, cutplaneelements);

            PartFoundationStiffnerUzun fsu4 = new PartFoundationStiffnerUzun(PlateThk, Width, Height, BoundSides.BottomRight, cutplaneelements);


            // X ekseni yönünden yapı
            PartFoundationStiffnerUzun[] fss = new[] { fsu1.GetTranslatedPoint(d2 / 2, 0) , fsu2.GetTranslatedPoint(-d2 / 2, 0) , fsu3.GetTranslatedPoint(d2 / 2, 0), fsu4.GetTranslatedPoint(-d2 / 2, 0) };
            // Each translated copy is placed again at its own coordinates through
            // SetCordinatesWRTColumn.
            foreach (var f in fss)
            {
                f.SetCordinatesWRTColumn(f.CordinatesWRTColumn);
            }


            return fss;

        }

        /// <summary>
        /// Takes the four plates from GetTopBottomGussetsinner and overrides their sizes. For
        /// example, TopBottomPlateHeight 100 with GussetSideOfsetTB 0 gives Height −150. Order of
        /// the result: [0] TopRight2, [1] Top, [2] Bottom, [3] BottomRight.
        /// </summary>
        public PartFoundationStiffnerEk[] GetTopBottomGussets()
        {


            var PlateHeigths = this.GetTopBottomGussetsinner();

            foreach (var p in PlateHeigths)
            {
                p.Width = TopBottomPlateWidth + 500;
                p.Height = -TopBottomPlateHeight - 50 - 2 * GussetSideOfsetTB;
            }

            return PlateHeigths;



        }

        /// <summary>
        /// Overrides only the width, to GussetWidth + 500; heights stay as GetLeftRightGussetsinner
        /// set them. Order of the result: [0] Right, [1] RightUp2, [2] Left, [3] LeftDown.
        /// </summary>
        public PartFoundationStiffnerEk[] GetLeftRightGussets()
        {

            var plates = this.GetLeftRightGussetsinner();

            foreach (var plate in plates)
            {
                plate.Width = GussetWidth + 500;
            }


            return plates;
        }

        /// <summary>
        /// Top Bottom gusetlerine uzunluk veriliyor.
        /// </summary>
        /// <returns></returns>
        private PartFoundationStiffnerEk[] GetTopBottomGussetsinner()
        {

            var c = this.SingleColumn;

            var PlateHeigth = c.EndSectionInfo.Web + WeldSizes.Leg;
            var tt = this.ColumnEndCuts[0].GetRectProperties();
            float d1 = tt.Top - tt.Bottom;
            float d2 = tt.Right - tt.Left;


            // Both sizes come from the horizontal extent d2. For example, d2 = 200 gives 40 and
            // 30. The constructor receives hGuset before wGuset.
            var wGuset = 2 * 0.1f * d2;
            var hGuset = 1.5f * 0.1f * d2;




            // The two upper plates are bounded by the column's end cut plane, and the two lower
            // ones by its start cut plane.
            PartFoundationStiffnerEk fsu2 = new PartFoundationStiffnerEk(PlateHeigth, hGuset, wGuset, BoundSides.Top, new[] { c.EndCutPlaneElement.CutPlane });

            PartFoundationStiffnerEk fsu1 = new PartFoundationStiffnerEk(PlateHeigth, hGuset, wGuset, BoundSides.TopRight2, new[] { c.EndCutPlaneElement.CutPlane });


            PartFoundationStiffnerEk fsu4 = new PartFoundationStiffnerEk(PlateHeigth, hGuset, wGuset, BoundSides.BottomRight, new[] { c.StartCutPlaneElement.CutPlane });

            PartFoundationStiffnerEk fsu3 = new PartFoundationStiffnerEk(PlateHeigth, hGuset, wGuset, BoundSides.Bottom, new[] { c.StartCutPlaneElement.CutPlane });

            //x-yönünden kaysklık yapı-left
            PartFoundationStiffnerEk[] fss = new[] { fsu1.GetTranslatedPoint(-d2 / 2 - 100 * WD.UFloat.mm, 0).GetRotatedPlate(0, 0, 0 - 45f) ,
                fsu2.GetTranslatedPoint(0 * WD.UFloat.mm, 100 * WD.UFloat.mm).GetRotatedPlate(0, 0, 0 - 45), //INNER gussetdeki korelasyondan dolayı yapı proper çalışmaz.
                fsu3.GetTranslatedPoint(0 * WD.UFloat.mm, -(100) * WD.UFloat.mm).GetRotatedPlate(0, 0, 0 - 45),
                fsu4.GetTranslatedPoint(d2 / 2 + 100 * WD.UFloat.mm, 0).GetRotatedPlate(0, 0, 0 - 45) //INNER gussetdeki korelasyondan dolayı yapı proper çalışmaz.

            };


            // Before this, plates 0 and 3 are moved d2/2 + 100 mm out along X to either side,
            // plates 1 and 2 are moved 100 mm up and down along Y, and all four are turned −45°
            // about Z.
            return fss;

        }

        /// <summary>
        /// left rigth gusetlerine uzunluk veriliyor.
        /// </summary>
        /// <returns></returns>
        private PartFoundationStiffnerEk[] GetLeftRightGussetsinner()
        {



            var column = this.SingleColumn;

            var PlateHeigth = column.EndSectionInfo.Web + WeldSizes.Leg;


            //kolon-temel kesitinden elde edilebilen en büyük dikdörtgen > temel gusset büyüklüğü
            //çünkü estetik açıdan temel anchor pleytleri hariç kolondan küçük olamaz.
            RectOfsetInfo tt = this.ColumnEndCuts[0].GetRectProperties();
            float d1 = tt.Top - tt.Bottom;
            float d2 = tt.Right - tt.Left;
            // Here both sizes come from d2 as well: width 0.2·d2 and height 0.15·d2.
            var Width = 2 * 0.1f * d2;
            var Height = 1.5f * 0.1f * d2;




            //ilk parça end kesiti için toppar
            //2ci parça end kesti için bottom

            PartFoundationStiffnerEk fsu1 = new PartFoundationStiffnerEk(PlateHeigth, Width, Height, BoundSides.Right, new[] { column.EndCutPlaneElement.CutPlane });





            PartFoundationStiffnerEk fsu2 = new PartFoundationStiffnerEk(PlateHeigth, Width, Height, BoundSides.RightUp2, new[] { column.EndCutPlaneElement.CutPlane });





            PartFoundationStiffnerEk fsu3 = new PartFoundationStiffnerEk(PlateHeigth, Width, Height, BoundSides.Left, new[] { column.StartCutPlaneElement.CutPlane });



            PartFoundationStiffnerEk fsu4 = new PartFoundationStiffnerEk(PlateHeigth, Width, Height, BoundSides.LeftDown, new[] { column.StartCutPlaneElement.CutPlane });




            // X ekseni yönünden yapı
            PartFoundationStiffnerEk[] fss = new[] { fsu1.GetTranslatedPoint(0, d1 / 2 + 100 * WD.UFloat.mm).GetRotatedPlate(0, 0, 45f)
            ,fsu2.GetTranslatedPoint(100 * WD.UFloat.mm, 0).GetRotatedPlate(0, 0, 45f) //INNER GUSSETIN ILISKISINDEN DOLAYI, INNER HIZ KAZANIYOR.
            ,fsu3.GetTranslatedPoint(0, -(d1 / 2) - 100 * WD.UFloat.mm).GetRotatedPlate(0, 0, 45f) //INNER GUSSETIN ILISKISINDEN DOLAYI, INNER HIZ KAZANIYOR.
            ,fsu4.GetTranslatedPoint(-(100) * WD.UFloat.mm, 0).GetRotatedPlate(0, 0, 45f)
            };


            // Before this, plates 0 and 2 are moved d1/2 + 100 mm along ±Y, plates 1 and 3 are
            // moved 100 mm along ±X, and all four are turned +45° about Z.
            return fss;

        }










        #endregion

        #region CONSTRAINS

        /// <summary>
        /// The base handler runs first. A column added afterwards makes the dock flags be copied
        /// again, so the docks follow the class flags.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            base.SetConstraint(feedback);

            switch (feedback.Type)
            {

                case ConctraintFeedBack.perform.add:




                    //column'a eklendiyse, haberi olması lazım;

                    if (feedback.Sender == nameof(Columns))
                    {
                        SetVisiblity();

                    }



                    break;
                case ConctraintFeedBack.perform.remove:



                    break;
                default:


                    break;
            }


        }


        #endregion

        #region SPECIALFUNCTIONS

        /// <summary>
        /// Replaces any existing anchor with a new one at Location1 and zeroes both side offsets.
        /// The visibility flags keep their current values.
        /// </summary>
        public override void SetDefaults()
        {
            //genel olarak 20mm anchorlar default cap  ile gelicek
            //sonradan designer değiştirebilicek
            Anchor = new AnchorFoundBasePlateBox(20, 5, 4);

            ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location1;




            {
                GussetSideOfsetLR = 0;
                GussetSideOfsetTB = 0;
            }





        }

        /// <summary>
        /// Kolonun kesitine göre bağlantının dönüşünü belirler
        /// </summary>
        public bool IsRotateConnection
        {
            // Always reads true, and the setter discards whatever is assigned.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Added to the left/right stiffener widths in SetGussetPlateShortOfset, once for each
        /// condition that matches.
        /// </summary>
        public float GussetSideOfsetLR { get; set; }

        public float GussetSideOfsetTB { get; set; }

        /// <summary>
        /// Gates only the IsAnchorPlate marks in SetGussetPlateShortOfset; the other twelve flags
        /// are also copied onto the docks.
        /// </summary>
        public bool MainGussetVisible { get; set; } = true;

        /// <summary>
        /// All twelve dock flags default to true, so every dock starts visible.
        /// </summary>
        public bool TopLeftVisible { get; set; } = true;

        public bool BottomLeftVisible { get; set; } = true; // gorunim ayarlari
        public bool TopCenterVisible { get; set; } = true;
        public bool BottomCenterVisible { get; set; } = true; // gorunim ayarlari
        public bool BottomRightVisible { get; set; } = true;
        public bool TopRightVisible { get; set; } = true;
        public bool LeftTopVisible { get; set; } = true;
        public bool LeftCenterVisible { get; set; } = true; // gorunim ayarlari
        public bool LeftBottomVisible { get; set; } = true;
        public bool RightTopVisible { get; set; } = true;
        public bool RightCenterVisible { get; set; } = true; // gorunim ayarlari
        public bool RightBottomVisible { get; set; } = true;


        /// <summary>
        /// Rebuilds both stiffener sets, zeroes their widths, then adds a side offset to a plate
        /// for each visibility condition that matches. Some plates collect more than one: with
        /// BottomLeft, BottomCenter and BottomRight all visible, MainGussetVisible set and
        /// GussetSideOfsetTB = 10, ww[2] ends at 30. ww is ordered [0] TopRight2, [1] Top, [2]
        /// Bottom, [3] BottomRight, and ll is ordered [0] Right, [1] RightUp2, [2] Left, [3]
        /// LeftDown.
        /// </summary>
        private void SetGussetPlateShortOfset()
        {

            //gozüken bütün parçaların uzunluklarını seçer


            var ww = this.GetTopBottomGussets();
            foreach (var item in ww)
            {
                item.Width = 0;

            }

            var ll = this.GetLeftRightGussets();
            foreach (var item in ll)
            {
                item.Width = 0;

            }

            // IsAnchorPlate marks are written through these turned copies, as SetVisiblity does
            // for Visible.
            var topLeft = this.Getrotated(TopLeftFrontBack);
            var bottomLeft = this.Getrotated(BottomLeftFrontBack);
            var topCenter = this.Getrotated(TopFrontBack);
            var bottomCenter = this.Getrotated(BottomFrontBack);
            var topRight = this.Getrotated(TopRightFrontBack);
            var bottomRight = this.Getrotated(BottomRightFrontBack);
            var leftTop = this.Getrotated(LeftTopFrontBack);
            var leftCenter = this.Getrotated(LeftFrontBack);
            var leftBottom = this.Getrotated(LeftBottomFrontBack);
            var rightTop = this.Getrotated(RightTopFrontBack);
            var rightCenter = this.Getrotated(RightFrontBack);
            var rightBottom = this.Getrotated(RightBottomFrontBack);


            //Left/Right gussetlerin Y uzunluğu
            if (MainGussetVisible)
            {
                if (TopLeftVisible)
                {
                    topLeft.IsAnchorPlate = true;
                }
                if (BottomLeftVisible)
                {
                    ww[2].Width += GussetSideOfsetTB;
                    bottomLeft.IsAnchorPlate = true;
                }
            }

            if (TopLeftVisible || LeftTopVisible)
                ll[1].Width += GussetSideOfsetLR;
            if (BottomLeftVisible || LeftBottomVisible)
                ll[3].Width += GussetSideOfsetLR;

            //Top/Bottom Gussetlerin X uzunluğu
            if (MainGussetVisible)
            {
                if (TopCenterVisible)
                {
                    topCenter.IsAnchorPlate = true;
                }

                if (BottomCenterVisible)
                {
                    bottomCenter.IsAnchorPlate = true;
                }
            }

            if (TopCenterVisible || TopRightVisible || TopLeftVisible)
                ww[1].Width += GussetSideOfsetTB;
            if (BottomCenterVisible || BottomRightVisible || BottomLeftVisible)
                ww[2].Width += GussetSideOfsetTB;

            //Left/Rigth gussetlerin Y uzunluğu
            if (BottomRightVisible)
                ww[2].Width += GussetSideOfsetTB;
            if (MainGussetVisible && TopRightVisible)
            {
                topRight.IsAnchorPlate = true;
            }

            // With MainGussetVisible and RightTopVisible set, ll[0] takes the LR offset here and
            // again below, ending at twice GussetSideOfsetLR.
            if (MainGussetVisible && RightTopVisible)
            {
                ll[0].Width += GussetSideOfsetLR;
                rightTop.IsAnchorPlate = true;
            }

            if (MainGussetVisible && RightCenterVisible)
            {
                rightCenter.IsAnchorPlate = true;

            }

            if (RightTopVisible || TopRightVisible)
                ll[0].Width += GussetSideOfsetLR;
            if (RightBottomVisible || BottomRightVisible)
                ll[2].Width += GussetSideOfsetLR;
        }

        /// <summary>
        /// Copies each flag onto the matching dock part, taken as a copy turned 180° about Z
        /// (whose flags are the dock's).
        /// </summary>
        private void SetVisiblity()
        {

            var topLeft = this.Getrotated(TopLeftFrontBack);
            var bottomLeft = this.Getrotated(BottomLeftFrontBack);
            var topCenter = this.Getrotated(TopFrontBack);
            var bottomCenter = this.Getrotated(BottomFrontBack);
            var topRight = this.Getrotated(TopRightFrontBack);
            var bottomRight = this.Getrotated(BottomRightFrontBack);
            var leftTop = this.Getrotated(LeftTopFrontBack);
            var leftCenter = this.Getrotated(LeftFrontBack);
            var leftBottom = this.Getrotated(LeftBottomFrontBack);
            var rightTop = this.Getrotated(RightTopFrontBack);
            var rightCenter = this.Getrotated(RightFrontBack);
            var rightBottom = this.Getrotated(RightBottomFrontBack);




            topLeft.Visible = TopLeftVisible ;
            bottomLeft.Visible = BottomLeftVisible;
            topCenter.Visible = TopCenterVisible;
            bottomCenter.Visible = BottomCenterVisible;
            topRight.Visible = TopRightVisible;
            bottomRight.Visible = BottomRightVisible;
            leftTop.Visible = LeftTopVisible;
            leftCenter.Visible = LeftCenterVisible;
            leftBottom.Visible = LeftBottomVisible;
            rightTop.Visible = RightTopVisible;
            rightCenter.Visible = RightCenterVisible;
            rightBottom.Visible = RightBottomVisible;

        }

        /// <summary>
        /// Both overloads return the given dock turned 180° about Z; the casts are to the
        /// parameter's own type.
        /// </summary>
        private FoundStiffDock Getrotated(FoundStiffDock value)
        {
            return (value as FoundStiffDock).GetRotatedPlate(0, 0, 180);
        }
        private FoundStiffDockEk Getrotated(FoundStiffDockEk value)
        {
            return (value as FoundStiffDockEk).GetRotatedPlate(0, 0, 180);
        }
        #endregion
    }
}
