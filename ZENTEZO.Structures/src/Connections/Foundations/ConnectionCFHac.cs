/*
 * Builds a radial base for a pipe column on ConnectionCFCircleBase, with side plates and two inner
 * gussets. SetPartsInner sizes the base plate and anchors from the column's base cut, rounds the
 * concrete up to the next 100, then calls createsideplate. That call shapes a temporary side plate
 * and the two gussets, and sets InnerGussetThickness, StartOfsetStep, SidePlateThickness and the
 * column's LocalCutAngle. The base-plate size reads those same members before createsideplate
 * runs, so each build is sized from the values the previous build left (zero on the first).
 */
using System;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameArray;
using static ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.RelaConnections;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public partial class ConnectionCFHac : ConnectionCFCircleBase
    {

        #region PROPERTIES

        /// <summary>
        /// Set by SetDefaults. createsideplate reads its tunes for the end node's flip type.
        /// </summary>
        public SplitInfo GussetSplit
        {
            get { return mGussetSplit; }
            set { SetProperty(ref mGussetSplit, value); }
        }
        private SplitInfo mGussetSplit;

        /// <summary>
        /// Recomputed by createsideplate on each build, as three weld legs plus terms and less
        /// BasePlate.Margin, and read back in the next build's startoffset.
        /// </summary>
        public float StartOfsetStep
        {
            get { return mStartOfsetStep; }
            set { SetProperty(ref mStartOfsetStep, value); }
        }
        private float mStartOfsetStep;



        #endregion


        #region PARTOLUSTUR

        internal override void previewpropertycopy()
        {
            base.previewpropertycopy();

            // The preview copy gets the result of SetGetCuboidConcreteElement in place of its own
            // concrete.
            var so = this.previewpropertycopyobject as ConnectionCFHac;

            so.concrete = this.concrete.SetGetCuboidConcreteElement(so.concrete);

        }

        public override ConnectionElement[] GetPropertyElements()
        {
            // Hides the base plate on every call, and the flag stays off afterwards.
            BasePlate.Visible = false;

            return base.GetPropertyElements();
        }

        #endregion



        #region SETPARTFUNCTIONS

        //bSetFEMPARTS base class'taki fonksyiondur.
        //sadece bu kısım değiştirilecek yeni yapıya göre

        public override void SetPartsInner()
        {




            this.CreateOffsetedColumns();

            if (BasePlate == null)
            { BasePlate = new ConnectionParts.EndPlate.PartPlateColumnBaseRadial(); }

            // Makes two end cuts: ColumnEndCuts[0], at the base plate (the column stands on its
            // top face), drives the sizes below; the plain plate's is none.
            this.CreateColumnCut(BasePlate,new PartPlate());


            var PlateThk = SingleColumn.EndSectionInfo.Web + WeldSizes.Leg;


            //kolon-temel kesitinden elde edilebilen en büyük dikdörtgen > temel plate büyüklüğü
            //çünkü estetik açıdan temel anchor pleytleri hariç kolondan küçük olamaz.

            RectOfsetInfo tt = ColumnEndCuts[0].GetRectProperties();





            // Both factors come from the horizontal extent. For example, a cut 300 wide gives d1 =
            // 15, d2 = 30, h = 30, w = 30 and an anchor margin of 0.025 × 30 = 0.75.
            float d1 = 0.5f * 0.1f * (tt.Right - tt.Left);
            float d2 = 0.1f * (tt.Right - tt.Left);

            if (Anchor == null) Anchor = new AnchorFoundBasePlateCircle();







            var h = 2 * d1;
            var w = d2;
            var anchormargin = 0.1f * 0.25f * h;
            const float anchortncknss = 20;
            const float constantoffset = 10;


            // Each term here comes from the previous build.
            float startoffset = SidePlateThickness/2 + StartOfsetStep + InnerGussetThickness+Anchor.MinMargin;



            ((AnchorFoundBasePlateCircle)Anchor).Margin = anchormargin;
            ((AnchorFoundBasePlateCircle)Anchor).Thickness = anchortncknss;
            ((AnchorFoundBasePlateCircle)Anchor).n_AnchorRows = 2;




            // For example, with h = 30, a margin of 0.75 and startoffset 0 on a first build: 30 +
            // 0.75 + 10 + 20 = 60.75. With w = 30 and PlateThk 12, Width = 30 + 24 = 54.
            BasePlate.Height = h + (anchormargin + constantoffset + anchortncknss) + 2 * startoffset;
            BasePlate.Width = w + PlateThk * 2 + 2 * startoffset+ InnerGussetThickness;





            // Runs after margin, thickness and row count are set, so the anchor layout uses them.
            Anchor.SetFromColumnCut(ColumnEndCuts[0]);





            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));


            this.Anchor.SetCordinatesWRTColumn(new Point(0, 0).GetTranslatedPoint(BasePlate.Width/2, 0));



            if (concrete == null)
            {
                concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
            }

            concrete.SetCordinatesWRTColumn(new Point(0, 0));


            {
                // Rounds up to the next 100, so 60.75 and 54 both become 100, with a thickness of
                // 0.4 × 100 = 40.
                var h_ = (float)(Math.Ceiling((float)BasePlate.Height / 100) * 100);
                var w_ = (float)(Math.Ceiling((float)BasePlate.Width / 100) * 100);
                var t_ = 0.4f * w_;

                concrete.Height = h_;
                concrete.Width = w_;
                concrete.Thickness = t_;
            }



            // Both arrays are replaced later in this call: SidePlates by the split side plate,
            // GussetPlates through createsideplate's out argument.
            if (SidePlates == null)
            { SidePlates = new InnerGeneralPlate[2]; }


            if (GussetPlates == null)
            { GussetPlates = new PartGussetRectangleForPipe[2]; }



            var ccp = ColumnEndCuts[0].CutPlane;
            var ds = DirectionOnColumn.Web * 0.5f * SingleColumn.EndSectionInfo.Web;
            // Start and end points on the column, moved half the web along the web direction and
            // set into the base cut's plane.
            var s = SingleColumn.StartPointOnColumn.GetTranslatedPoint(ds).SetInPlaneElement(ccp);
            var e = SingleColumn.EndPointOnColumn.GetTranslatedPoint(ds).SetInPlaneElement(ccp);
            // The second point lies CutAboveValue further along the web, or 100 mm further when
            // that translation yields null.
            var cutinfos = new InnerGeneralPlate.ColumnCutInfo[2]
               {
                    new InnerGeneralPlate.ColumnCutInfo(s,s.GetTranslatedPoint(DirectionOnColumn.Web * ccp.CutAboveValue)?? (s + DirectionOnColumn.Web * 100 * WD.UFloat.mm)),
                    new InnerGeneralPlate.ColumnCutInfo(e,e.GetTranslatedPoint(DirectionOnColumn.Web * ccp.CutAboveValue)?? (e + DirectionOnColumn.Web*100*WD.UFloat.mm))
               };
            cutinfos[0].ReferencePointOnColumn = s;
            cutinfos[1].ReferencePointOnColumn = e;





            //gusset plates'in oluşturmak(BOYUTLARI) için sidelerin birbiri ile iliştiğini varsayacağız
            //1.InnerGeneralPlate objesinden columncut yapmadan komple bir parça oluşturup, istenilen offseti vermek
            var tempside = createsideplate(SingleColumn.EndSectionInfo, true, out GussetPlates);





            //2.innergussetplate kullan
            {
                // Overwrites the value createsideplate assigned just before.
                SidePlateThickness = 0.8f * WeldSizes.Leg + firstMargin;

                // Only a zero height is replaced, by a third of the plate height, so a height set
                // earlier is kept.
                if (HSidePlate == 0)
                    HSidePlate = BasePlate.Height / 3;



                var side = new InnerGeneralPlate(cutinfos, SidePlateThickness, HSidePlate, width: 0 * WD.UFloat.mm);

                // The side plate is split into the piece cut on its right and the piece cut off
                // it.
                SidePlates = new[] { side.CutOnRight(), side.CutOffRight() };




                //2.side platelerinde boyutları alsın
                foreach (var gu in GussetPlates)
                {
                    var oldgusetleftup = gu.GetCornerPoint(DirectionOnPlate.LeftUp);

                    var top = tempside[0].GetRotatedPlate(0, 0, 180);
                    top.CenterLoc = oldgusetleftup;
                    // Each gusset takes the shape of the temporary side plate turned 180°, centred
                    // at the gusset's old LeftUp corner.
                    gu.SetPlateFromPlate(top);

                    oldgusetleftup = oldgusetleftup.GetMirroredPoint(Axis.Y);

                    // Made an inner gusset at that corner mirrored about Y, with the side-plate
                    // thickness.
                    gu.SetAsInnerGusset(oldgusetleftup, SidePlateThickness);
                }

            }


        }

        public float HSidePlate { get; set; }

        public float SidePlateThickness { get; set; }

        public float InnerGussetThickness { get; set; }

        /// <summary>
        /// Shapes the two inner gussets from a line through points above and below the column's
        /// start or end point, tilted by an angle from the column depth. It also writes
        /// InnerGussetThickness, StartOfsetStep, SidePlateThickness and the end section's
        /// LocalCutAngle as side effects.
        /// </summary>
        private InnerGeneralPlate[] createsideplate(ZENTEZO.Structures.StructureElements.Frames.FrameEndSectionInfo endsection, bool columnstartnode, out PartGussetRectangleForPipe[] innergusset)
        {
            var PlateThk = this.SingleColumn.EndSectionInfo.Web + this.Welds.TypeA.Leg;



            #region SIDE PLACES IN THE GENERAL SYSTEM



            //Çok önemli:Kolon eğimli olduğu zaman via farklı bir önem kazanıyor.

            //kolon eğimsiz hale geliyor  ve baseplate ve gusetlerde sıralama yeri değişiyor.






            //kolon etrafında dönen yapı tipine göre değişir
            Point endNodePos = columnstartnode ? this.SingleColumn.StartPointOnColumn : this.SingleColumn.EndPointOnColumn;






            //herhangi bir değere sahip değil
            Point m_PosBotm = endNodePos.GetTranslatedPoint(0, 0, -100);
            // Points 100 below and above the node in Z; the top one is then tilted.
            Point m_PosTop = endNodePos.GetTranslatedPoint(0, 0, 100);

            //kesitdeki te eğimi belirlenmesi




            double teta = Math.Atan2(PlateThk + 100, endsection.D / 2);//+100 ,eğimin tam göze görünmemesi için kılcal bir açı eklenmesi

            //X ekseniçevresinde dönüş
            //Z ekseni çevresinde
            double deltaz = -Math.Cos(teta);
            // For example, PlateThk 12 and D 200 give atan2(112, 100) ≈ 48.2°, so deltaz ≈ −0.667
            // and deltay ≈ 0.745. These are passed as the second and third offsets of the top
            // point.
            double deltay = Math.Sin(teta);





            {







                m_PosTop = m_PosTop.GetTranslatedPoint(0, deltaz, deltay);
                this.SingleColumn.EndSectionInfo.LocalCutAngle = MathHelper.ToDegree(teta);
            }



            // xflip mirrors both points about Y and yflip about X. Other types leave m at its
            // default value, and then no mirror is applied.
            tMirrorAxis m = default(tMirrorAxis);
            if ((Columns[0].EndNode as RelaNode)?.RelaPositionType == RelaNode.RelaType.xflip)
            {
                m = tMirrorAxis.Y;
            }
            else if ((Columns[0].EndNode as RelaNode)?.RelaPositionType == RelaNode.RelaType.yflip)
            {
                m = tMirrorAxis.X;
            }

            if (m != default(tMirrorAxis))
            {
                m_PosBotm = m_PosBotm.Mirror(m, endNodePos);
                m_PosTop = m_PosTop.Mirror(m, endNodePos);
            }






            #endregion

            #region PLATES

            var cp = this.ColumnEndCuts[0];


            PartGussetRectangleForPipe gsu1;
            PartGussetRectangleForPipe gsu2;


            // Moves each point toward the node by ExtensionLevel, as (node − p)·k + p: k = 0 keeps
            // p and k = 1 gives the node. The result is then set into the cut plane.
            var PosBotm = ((endNodePos - m_PosBotm) * cp.ExtensionLevel + m_PosBotm).SetInPlaneElement(cp.CutPlane);
            var PosTop = ((endNodePos - m_PosTop) * cp.ExtensionLevel + m_PosTop).SetInPlaneElement(cp.CutPlane);



            Point x_b, x_t, y_b1, y_t1;
            var deeno = 2.3f * endsection.D;



            x_b = new Point(0, PosBotm.Y - deeno);
            x_t = new Point(0, PosTop.Y + deeno);


            y_b1 = new Point(PosBotm.X, PosBotm.Y - deeno);
            y_t1 = new Point(PosTop.X, PosTop.Y + deeno);




            {

                var pos = Intersection.LineLine(new CoordinateSystem.Line() { P1 = PosBotm, P2 = PosTop }, new CoordinateSystem.Line() { P1 = x_b, P2 = y_b1 });

                {
                    var plate = new PartGussetRectangleForPipe(PosBotm, pos, PosTop);
                    plate.SetCordinatesWRTColumn(x_b, DirectionOnPlate.RightDown);
                    gsu1 = plate;
                }

            }

            {

                var pos = Intersection.LineLine(new CoordinateSystem.Line() { P1 = PosBotm, P2 = PosTop }, new CoordinateSystem.Line() { P1 = x_t, P2 = y_t1 });


                {
                    var plate = new PartGussetRectangleForPipe(PosBotm, pos, PosTop);
                    plate.StiffenerTleftTBott = true;

                    plate.SetCordinatesWRTColumn(x_t, DirectionOnPlate.LeftDown);
                    gsu2 = plate;
                }

            }

            //kayaklık kısımları

            InnerGussetThickness = gsu1.Thickness;




            // For example, PlateThk 12 gives 144 / 1.414 × 0.6 ≈ 61.1.
            var warea = PlateThk * PlateThk / Math.Sqrt(2) * 0.6;



            int piece_ = 88;

            var gussetside = new InnerGeneralPlate();

            {
                // The first tune for the end node's flip type that is not BottomWeb (none when the
                // node is not a RelaNode), paired with TopWeb. Their middle point offsets feqd,
                // which only the end-node branch uses.
                var tunes = new[] { GussetSplit.TunesForFrame((this.SingleColumn.EndNode as RelaNode)?.RelaPositionType ?? RelaNode.RelaType.none).First(x => x != TunesForFrame.BottomWeb)
                        ,TunesForFrame.TopWeb};
                var datinday = this.SingleColumn.EndSectionInfo.GetInfo().GetMiddlePoint(tunes[0], tunes[1]);
                var feqd = this.SingleColumn.EndPointOnColumn.GetTranslatedPoint(datinday);
                var ordr = 3;
                // For example, a leg of 8 gives 24. The start branch then sets SidePlateThickness
                // to 24 + firstMargin, and the end branch raises the step to 24 + 8 +
                // firstMargin/3.
                StartOfsetStep = this.Welds.TypeA.Leg * ordr;
                if (columnstartnode)
                {
                    gussetside.CalculateResultant(piece_, SingleColumn.EndSectionInfo.D, SingleColumn.EndSectionInfo.Flange,
                   SingleColumn.EndSectionInfo.Flange, InnerGussetThickness, SidePlateThickness = StartOfsetStep + firstMargin, BasePlate.Height / 3, PlateThk / StartOfsetStep * warea, 0f);
                }
                else
                {
                    var fixed_vol = (BasePlate.Height - gapdis) * 0.5f;
                    Point fixd = PosBotm.GetTranslatedPoint(new Point(PosBotm.X, PosBotm.Y + fixed_vol));
                    gussetside.CalculateResultant(0 * WD.UFloat.mm, feqd, DirectionOnColumn.Web, piece_, StartOfsetStep = StartOfsetStep = StartOfsetStep + (StartOfsetStep / ordr) + firstMargin / ordr, BasePlate.Height / 3, PlateThk / StartOfsetStep * warea, (endsection.D / 2 - fixd.Y), new Point(5 * WD.UFloat.cm, (endsection.D / 2 - fixd.Y)));
                }
                // Cuts run through the two points and through the same points moved by
                // StartOfsetStep.
                gussetside.SetColumnCuts(new InnerGeneralPlate.ColumnCutInfo(PosBotm, PosTop), new InnerGeneralPlate.ColumnCutInfo(PosBotm.GetTranslatedPoint(StartOfsetStep), PosTop.GetTranslatedPoint(StartOfsetStep)));
                // This reduced value is what the next build's startoffset reads.
                StartOfsetStep -= BasePlate.Margin;
            }






            innergusset = new[] { gsu1, gsu2 };




            #endregion


            return new InnerGeneralPlate[] { gussetside };


        }




        #endregion


        #region CONSTIRIANSFUNTİONAL



        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            base.SetConstraint(feedback);
            switch (feedback.Type)
            {
                default:
                    {
                        break;
                    }
            }
        }

        #endregion

        #region SPECIALFUNCTIONS

        /// <summary>
        /// Sets only GussetSplit; SetPartsInner creates the anchor when it is missing.
        /// </summary>
        public override void SetDefaults()
        {
            //genel olarak default 100 kaykılık olarak atılır
            GussetSplit = new SplitInfo(100, new SplitInfo.SplitProperties());
        }


        #endregion

        #region FEM

        public override void CreateSampleConnection()
        {
        }

        #endregion
    }
}
