/*
 * A base plate part built on PartPlate that joins a main frame and a sub frame. It is described by
 * L, B and Bara dimensions and a position-change flag, and its mid-plane anchor is the part's
 * Position.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class PurlinAngleBasePlate : PartPlate
    {
        #region Members
        private Frame mainframe, subframe;
        private float l, b, bara;
        /// <summary>
        /// The private ischangeposition field starts false, while the IsChangePosition property
        /// starts true; the two are not linked.
        /// </summary>
        private bool ischangeposition;
        #endregion
        #region Constructor
        internal PurlinAngleBasePlate() : base() { }

        public PurlinAngleBasePlate(Frame MainPart, Frame subframe1)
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
        public float L { get; set; }
        public float B { get; set; }
        public float Bara { get; set; }
        public bool IsChangePosition { get; set; } = true;
        /// <summary>
        /// Returns Position with no offset, so the plate's placement reference is its own origin
        /// point.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return Position;
            }
        }
        #endregion
        #region Methods

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }

    #endregion
}
