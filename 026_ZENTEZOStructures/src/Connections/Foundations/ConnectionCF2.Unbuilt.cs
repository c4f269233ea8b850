using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.FemModels;
using System;

// Members of ConnectionCF2 that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from ConnectionCF2.cs.
namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCF2
    {
        /// <summary>
        /// Four corner stiffeners shifted half the cut width toward the middle. For example, a cut
        /// 400 wide and 300 deep gives ±200, height 60 and width 60.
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

        /// <summary>
        /// Each call builds new stiffeners and overwrites their size. For example,
        /// TopBottomPlateWidth 200 gives width 700. TopBottomPlateHeight 100 with offset 0 gives
        /// height -150.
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
        /// Width is always replaced with GussetWidth + 500. For example, 120 gives 620.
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


            // Both sizes come from the cut width. For example, a width of 400 gives 80 and 60.
            var wGuset = 2 * 0.1f * d2;
            var hGuset = 1.5f * 0.1f * d2;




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


            // The order is [0] TopRight2, [1] Top, [2] Bottom, [3] BottomRight, all turned -45°
            // about Z. SetGussetPlateShortOfset indexes the array in this order.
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


            // The order is [0] Right, [1] RightUp2, [2] Left, [3] LeftDown, all turned 45° about Z
            // and pushed 100 mm outward. SetGussetPlateShortOfset indexes the array in this order.
            return fss;

        }

        /// <summary>
        /// Widths start at 0, and each matching visible position adds its offset. One stiffener can
        /// receive it more than once: ww[2] gets GussetSideOfsetTB from BottomLeft, the bottom row
        /// and BottomRight. With offset 10 and all shown, that is 30.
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

            var topLeft = this.Getrotated(TopLeftFrontBack);
            var bottomLeft = this.Getrotated(LeftFrontBack);
            var topCenter = this.Getrotated(TopFrontBack);
            var bottomCenter = this.Getrotated(BottomFrontBack);
            var topRight = this.Getrotated(TopRightFrontBack);
            var bottomRight = this.Getrotated(RightFrontBack);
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

    }
}
