/*
 * Models the foot plate of a roof truss on top of the rectangular frame end plate. Its SetupPlate
 * does nothing, so its outline is left as set elsewhere, and it reports AxisDetails as its
 * dependency. SetAutoSize defers to the base for the Rectangle shape. For other shapes it derives
 * bolt spacing, counts and top and bottom offsets from the *Auto values. The copy is a blank
 * plate.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    ///صفحه پای خرپا سقفی
    /// </summary>
    public partial class TrussBottomPlate : PartPlateFrameEndRectangle
    {
        public TrussBottomPlate() : base() 
        {
        }

        /// <summary>
        /// Both constructors hand only parentplate to the base, with null for the other two base
        /// arguments.
        /// </summary>
        public TrussBottomPlate(Frame column,
            PartPlateFrameEndRectangle parentplate,
            TrussBottomPlateSizeShape sizemode,
            Frame dirframe) 
                :base(null,
                parentplate ,
                null)
        {
        }

        public TrussBottomPlate(Column[] column,
            PartPlateFrameEndRectangle parentplate,
            TrussBottomPlateSizeShape sizemode,
            Frame dirframe)
                : base(null,
                parentplate,
                null)
        {
        }

        #region members
        public float MainPlateOfset
        {
            get;set;
        }

        public TrussBottomPlateSizeShape SizeShape {
            get;set;
        }

        public Frame DirFrame
        {
            get;set;
        }
        #endregion

        #region structure
        public new PartPlateFrameEndRectangle ParentPlate
        {
            get;set;
        }

        /// <summary>
        /// AxisDetails is the one element reported here, not the parent plate.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            ConnectionElement[] listconnel = new ConnectionElement[]
            {
                this.AxisDetails,
            };
            return listconnel;
        }
        #endregion

        #region Points
        protected override void SetupPlate()
        {
        }
        #endregion

        #region autosize
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
            if (SizeShape == TrussBottomPlateSizeShape.Rectangle)
            {
                base.SetAutoSize(info);
                return;
            }

            // Spacing is the minimum offset plus half a hole, so 24 with hole 18 gives 33.
            ColOfsetAuto = info.MinNormalOfsetFromBoltCenterToPlate + info.BoltHoleDiameter / 2;
            RowOfsetAuto = info.MinParallelOfsetFromBoltCenterToPlateEdge + info.BoltHoleDiameter / 2;

            // BwidthAuto, H1Auto and H2Auto are overwritten with rounded values; H1Auto and H2Auto
            // are rounded after their offsets are added, so a second call adds those offsets
            // again.
            BwidthAuto = (float)Math.Ceiling(BwidthAuto / 20) * 20;
            H1Auto = (float)Math.Ceiling((H1Auto + HofsetTopAuto) / 20) * 20;
            H2Auto = (float)Math.Ceiling((H2Auto + HofsetBottomAuto) / 20) * 20;

            // Example: width 140 and spacing 33 give ceil(4.24) = 5 columns, then floor(140 / 5 /
            // 5) * 5 = 25 as the column pitch. Rows follow the same way over H1Auto + H2Auto.
            ColCount = (int)Math.Ceiling(BwidthAuto / ColOfsetAuto);
            RowCount = (int)Math.Ceiling((H1Auto + H2Auto) / (RowOfsetAuto));
            ColOfset = (int)Math.Floor(BwidthAuto / ColCount / 5f) * 5;
            RowOfset = (int)Math.Floor((H1Auto + H2Auto) / RowCount / 5f) * 5;

            // A parent flipped in X swaps which height becomes the top. HofsetBottomAuto comes off
            // the H2Auto side in both cases.
            if (this.IsParentXFlipped)
            {
                HofsetTop = H2Auto - HofsetBottomAuto;
                HofsetBottom = H1Auto;
            }
            else
            {
                HofsetTop = H1Auto;
                HofsetBottom = H2Auto - HofsetBottomAuto; ;
            }
            MainPlateOfset = MainPlateOfsetAuto;
            B = BwidthAuto;
        }
        #endregion

        #region copy
        /// <summary>
        /// No settings carry over to the copy.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return new TrussBottomPlate();
        }
        #endregion
    }
}
