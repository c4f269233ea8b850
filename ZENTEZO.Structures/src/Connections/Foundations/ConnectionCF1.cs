using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.FemModels;
using System;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// wide flange kolon-temel bağlantısı için yapı
    /// </summary>
    public class ConnectionCF1 : ConnectionCFBase
    {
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


        /// <summary>
        /// Wide-flange column base with base plate, box anchor, concrete, concrete hole, welds and
        /// gussets.
        /// </summary>
        public override void SetPartsInner()
        {
            this.CreateOffsetedColumns();



            if (BasePlate == null)
            {
                BasePlate = new PartBasePlateBoxSection();
            }
            //son node(uc=3) locasyonunun kesit dönmesine göre tabanın yerleşimini alıyoruz
            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));





            //Parça oluşturma-------------BASEPLATE





            this.CreateColumnCut();


            //Anchorlar:-----------------

            if (Anchor == null)
            {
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



            //1.tip 
            //2.tipten sonra kolonu rotate ettikten sonra
            //tabanı yeniden obstiyoruz.Bunun sebebi Anchor boyutlarında değişiklik olmaktadır.
            //herhangi bir kolon butonuna bastığımızda default kolon ile çalışmaktayız, bu burada problem olmamaktadır.
            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));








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

            // The radius is reset to 150 on every rebuild, so a value set on an existing Hole does
            // not survive.
            Hole.Radius = 150;
            Hole.SetCordinatesWRTColumn(new Point(0, 0));








            // Runs last because welds and gussets take the base plate and anchor set above.
            this.CreateWelds();
            this.CreateGussetPlate();

        }



        #region CONSTRAINS

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            base.SetConstraint(feedback);

            switch (feedback.Type)
            {
                case ConctraintFeedBack.perform.init:


                    break;
                case ConctraintFeedBack.perform.add:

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
        /// The anchor is replaced with a 20, 5, 4 anchor at Location1. SetPartsInner later sets the
        /// position again from the column flip.
        /// </summary>
        public override void SetDefaults()
        {
            //genel olarak 20mm anchorlar default cap  ile gelicek
            //sonradan designer değiştirebilicek
            Anchor = new AnchorFoundBasePlateBox(20, 5, 4);


            ((AnchorFoundBasePlateBox)Anchor).AnchorPosition = AnchorFoundBasePlateBox.TypeAnchorPosition.Location1;
        }




        #endregion

        #region FEM

        /// <summary>
        /// The columns fixed on their foundation (CreateBaseFemModelInfo).
        /// </summary>
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate);
        }


        #endregion
    }
}
