/*
 * A shear plate part built on PartPlate for joining a main frame and a sub frame. It is sized by
 * height, length and a bottom offset. It overrides both the single and the multiple bolt sizing
 * hooks, and its mid-plane anchor is the part's Position.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class ShearPlateAsık : PartPlate
    {
        #region Private Members
        private Frame mainframe;
        private Frame subframe;
        /// <summary>
        /// Internal bottom offset default of 30, kept apart from the LBottomOfset auto-property,
        /// which starts at zero.
        /// </summary>
        internal float lottomofset = 30;
        private float h, l;
        private bool ischangeposition;
        #endregion

        #region Constructor
        internal ShearPlateAsık() : base()
        {
        }
        public ShearPlateAsık(Frame MainPart, Frame subframe1)
        {

        }
        #endregion
        #region Inner
        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {

        }
        #endregion
        #region Properties
        public Frame MainFrame { get; set; }
        public Frame SubFrame { get; set; }
        public float LBottomOfset { get; set; }
        public float H { get; set; }
        public float L { get; set; }

        /// <summary>
        /// Widens L to double, and the result is L whether or not the private mainframe field is
        /// set. For example, L = 150 gives 150.0.
        /// </summary>
        public double GetFullL()
        {
            if (mainframe != null) return L;
            return L;
        }
        /// <summary>
        /// Starts true, unlike the private ischangeposition field, which starts false.
        /// </summary>
        public bool IsChangePosition { get; set; } = true;
        #endregion

        #region Methods

        /// <summary>
        /// Mid-plane anchor is Position with no offset applied.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return Position;
            }
        }

        public override ConnectionElement CreateCopy() => null;

        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {

        }
        protected override void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
        {

        }
    }
    #endregion
}
