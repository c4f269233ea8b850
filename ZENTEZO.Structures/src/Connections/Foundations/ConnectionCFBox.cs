/*
 * Builds a base for a box-section column on ConnectionCFBase. SetPartsInner offsets the column and
 * cuts it at its base plate, then places the base plate and picks the anchor layout from the flip
 * type of the column's end node. It then adds concrete, a hole and a shear frame under the plate,
 * followed by the welds and four gusset plates. Parts that already exist are kept and only placed
 * again. CreateGussetPlate sets the shear frame's offset and reads the weld leg, the column depth
 * and the plate margin, so it runs after every other part is in place.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.FemModels;
using System;
using FrameElementLinePlane = ZENTEZO.Structures.Connections.ConnectionCuts.ColumnCutPlane;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCFBox : ConnectionCFBase
    {
        /// <summary>
        /// Made once in SetPartsInner around BasePlate. CreateGussetPlate moves it to (0, 20 mm, 40
        /// mm) on each build.
        /// </summary>
        public FoundationShearFrame ShearFrame
        {
            get
            {
                return mShearFrame; }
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




        public override void SetPartsInner()
        {
            this.CreateOffsetedColumns();

            // IsRotateConnection always reads true whatever is assigned, since its setter keeps
            // nothing.
            if (Columns[0].IsRotated) IsRotateConnection = true;

            // Called with no plates, so the column is cut at its base plate (ColumnEndCuts[0]).
            this.CreateColumnCut();




            //Parça oluşturma-------------BASEPLATE

            if (BasePlate == null)
            {
                // Made only when missing. Both branches of the rotation test below place it at the
                // column origin, whatever the section's Z rotation.
                BasePlate = new PartBasePlateBoxSection();
            }

            //son node(uc=3) locasyonunun kesit dönmesine göre tabanın yerleşimini alıyoruz

            if (Columns[0].EndSectionInfo.LocalZRotation == 0 || Columns[0].EndSectionInfo.LocalZRotation == 180)
            {
                //birinci tip

                BasePlate.SetCordinatesWRTColumn(new Point(0, 0));
            }
            else
            {
                //ikinci tip

                BasePlate.SetCordinatesWRTColumn(new Point(0, 0));
            }


            {


                //Anchorlar:-----------------

                if (Anchor == null)
                {
                    // Made only when missing, and the casts below need the AnchorFoundBasePlateBox
                    // type.
                    Anchor = new AnchorFoundBasePlateBox();
                }


                //Anchorlara yerlerini verme


                var colend = Columns[0].EndNode as ZENTEZO.Structures.StructureElements.RelaConnections.RelaNode;
                // xflip gives Location3, yflip Location2 and xyflip Location4. Anything else,
                // including an end node that is not a RelaNode, gives Location1.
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



                //1.tip 
                //2.tipten sonra kolonu rotate ettikten sonra
                //tabanı yeniden obstiyoruz.Bunun sebebi Anchor boyutlarında değişiklik olmaktadır.
                //herhangi bir kolon butonuna bastığımızda default kolon ile çalışmaktayız, bu burada problem olmamaktadır.
                BasePlate.SetCordinatesWRTColumn(new Point(0, 0));
            }


            //Concrete-----------------
            if (concrete == null)
            {
                concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
            }


            concrete.SetCordinatesWRTColumn(new Point(0, 0));


            if (Hole == null)
            {
                Hole = new ConnectionCuts.CutBaseConcreteHole();
            }

            // The radius is set back to 150 on every build, so a value changed elsewhere does not
            // survive.
            Hole.Radius = 150;
            Hole.SetCordinatesWRTColumn(new Point(0, 0));



            // The shear frame hangs under the base plate; CreateGussetPlate sets its offset.
            if (ShearFrame == null)
            {
                // Made only when missing, so later builds keep the same frame.
                ShearFrame = new FoundationShearFrame(BasePlate);
            }

            // Welds come before the gussets. CreateGussetPlate needs BasePlate.Margin and the weld
            // leg, and it writes into GussetPlates slots 0–3.
            this.CreateWelds();
            this.CreateGussetPlate();

        }



        #region GUSSET&WELD PLATES

        /// <summary>
        /// Replaces Weld with a new FoundationWeld grouping the base plate, the anchor's weld part
        /// and the anchor plate.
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
        /// Fills GussetPlates[0..3], so that array needs at least four slots. Plates 0 and 1 are
        /// square with side 0.8 × 12 mm = 9.6 mm; plates 2 and 3 keep their default size.
        /// </summary>
        private void CreateGussetPlate()
        {
            var D = this.SingleColumn.EndSectionInfo.D;
            var size = 0.8f * 12f * WD.UFloat.mm; // see TMY 20701 Sayfa 6 girdisi.
            var leg = this.Welds.TypeA.Leg;

            var y = 40 * WD.UFloat.mm;
            var x = 20 * WD.UFloat.mm;
            // The shear frame takes the same x and y offsets the gussets start from.
            this.ShearFrame.OfsetPosition = new Point(0, x, y);

            //Start---D/2-(leg/Root(2)*Y)
            {
                var s = new PartBasePlateboxGusset() { Height = size, Width = size };

                double xsign = s.BoundingBox.SizeX * 0.5 - s.ClippingEdges["SL1"].Offset;
                double ysign = s.BoundingBox.SizeY * 0.5 - s.ClippingEdges["SU1"].Offset;

                // The flag is true when edge SU1's offset exceeds half the box height. For
                // example, a weld leg of 8 and D = 200 give an offset of 20 + 5.66 in X and 40 +
                // 100 + 5.66 = 145.66 in Y.
                var start = new Point(0, 0).GetTranslatedPoint(x + leg / Math.Sqrt(2), y + D / 2 + leg / Math.Sqrt(2), ysign < 0);

                GussetPlates[0] = s;
                GussetPlates[0].SetNode(new Node(0, 0, 0));
                GussetPlates[0].SetCordinatesWRTColumn(start);
            }

            //Start---D/2-(leg/Root(2)*X)
            {
                var s = new PartBasePlateboxGusset() { Height = size, Width = size };

                double xsign = s.BoundingBox.SizeX * 0.5 - s.ClippingEdges["SL1"].Offset;
                double ysign = s.BoundingBox.SizeY * 0.5 - s.ClippingEdges["SD1"].Offset;

                // Same offset as plate 0, but with the flag always true.
                var start = new Point(0, 0).GetTranslatedPoint(x + leg / Math.Sqrt(2), y + D / 2 + leg / Math.Sqrt(2), true);

                GussetPlates[1] = s;
                GussetPlates[1].SetNode(new Node(0, 0, 0));
                GussetPlates[1].SetCordinatesWRTColumn(start);
            }

            //Start---60
            {
                var s = new PartBasePlateboxGusset();

                double xsign = s.BoundingBox.SizeX * 0.5 - s.ClippingEdges["SL1"].Offset;
                double ysign = s.BoundingBox.SizeY * 0.5 - s.ClippingEdges["SD1"].Offset;

                // Starts past the plate margin. For example, a margin of 30 and a gusset width of
                // 10 put plate 2 at 20 + 30 + 10 = 60 mm in X.
                var xoffset = x + BasePlate.Margin;
                var start = new Point(0, 0).GetTranslatedPoint(xoffset + s.Width, y, true);

                GussetPlates[2] = s;
                GussetPlates[2].SetNode(new Node(0, 0, 0));
                GussetPlates[2].SetCordinatesWRTColumn(start);
            }

            //Start---40
            {
                var s = new PartBasePlateboxGusset();

                double xsign = s.BoundingBox.SizeX * 0.5 - s.ClippingEdges["SL1"].Offset;
                double ysign = s.BoundingBox.SizeY * 0.5 - s.ClippingEdges["SU1"].Offset;

                var xoffset = x + BasePlate.Margin;
                var start = new Point(0, 0).GetTranslatedPoint(xoffset + s.Width, -y);

                GussetPlates[3] = s;
                GussetPlates[3].SetNode(new Node(0, 0, 0));
                // Built at −y and then mirrored about the Y axis.
                GussetPlates[3].SetCordinatesWRTColumn(start.GetMirroredPoint(Axis.Y));
            }
        }

        /// <summary>
        /// Same as the long stiffeners of the wide-flange base: height 0.2·d1 and width 0.15·d2
        /// from the base cut's rectangle. This needs SetPartsInner to have made ColumnEndCuts[0].
        /// </summary>
        public PartFoundationStiffnerUzun[] GetGussetLong()
        {
            var column = this.SingleColumn;

            var PlateThk = column.EndSectionInfo.Web + WeldSizes.Leg;


            //kolon-temel kesitinden elde edilebilen en büyük dikdörtgen > temel gusset büyüklüğü
            //çünkü estetik açıdan temel anchor pleytleri hariç kolondan küçük olamaz.
            RectOfsetInfo tt = this.ColumnEndCuts[0].GetRectProperties();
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
            foreach (var f in fss)
            {
                f.SetCordinatesWRTColumn(f.CordinatesWRTColumn);
            }


            return fss;

        }

        #endregion

        #region CONSTRAINS

        /// <summary>
        /// The base handler runs first. An added column that is rotated assigns IsRotateConnection,
        /// which still reads true either way.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            base.SetConstraint(feedback);

            switch (feedback.Type)
            {
                case ConctraintFeedBack.perform.init:


                    break;
                case ConctraintFeedBack.perform.add:

                    if (feedback.Sender == nameof(Columns))
                    {
                        //Connection'un tasarımcı tarafından rotate edilmiş olmasına göre
                        //IsRotateConnection nin doğru bir şekilde ayarlanması
                        if (SingleColumn.IsRotated)
                            IsRotateConnection = true;

                    }


                    break;
                case ConctraintFeedBack.perform.remove:
                    break;
                case ConctraintFeedBack.perform.delete:
                    break;
                default:
                    break;
            }

        }

        #endregion

        #region SPECIALFUNCTIONS

        /// <summary>
        /// Replaces any existing anchor with a new (20, 5, 4) anchor at Location1.
        /// </summary>
        public override void SetDefaults()
        {
            //genel olarak 20mm anchorlar default cap  ile gelicek
            //sonradan designer değiştirebilicek

            Anchor = new AnchorFoundBasePlateBox(20, 5, 4);
            ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location1;
        }

        /// <summary>
        /// Kolonun kesitine göre bağlantının dönüşünü belirler
        /// </summary>
        public bool IsRotateConnection { get { return true; } set { } }


        #endregion

    }
}
