/*
 * Declares the gusset between a main frame and a sub frame as a partial PartPlate. It holds a
 * public offset field, private fields for frames, switches and size, and protected corner
 * chamfers. Public auto-properties expose the frames, the offset switches, H, B, the chamfers and
 * IsChangePosition. Create and update contain no statements, and the mid-plane position is the
 * plate's Position.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class GirtPurlinGusset : PartPlate
    {
        #region Members
        /// <summary>
        /// Public field; its value starts at zero.
        /// </summary>
        public float ofset = 0;
        private Frame mainframe, subframe;
        private bool enableofsetbas, enableofsetson;
        private float h, b;
        private bool ischangeposition;
        #endregion
        #region protected Members
        /// <summary>
        /// Protected, so derived classes can reach these chamfers directly.
        /// </summary>
        protected ChamferBase innercornerchamfer;
        protected ChamferBase outercornerchamfer;
        #endregion
        #region Constructor
        /// <summary>
        /// Chains to PartPlate's parameterless constructor and adds no setup of its own.
        /// </summary>
        internal GirtPurlinGusset() : base() { }
        public GirtPurlinGusset(Frame MainPart, Frame subframe1)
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
        /// <summary>
        /// Both offset switches default to true, while H and B start at zero and the chamfer
        /// properties at null.
        /// </summary>
        public bool Enable_OfsetBas { get; set; } = true;
        public bool Enable_OfsetSon { get; set; } = true;
        public float H { get; set; }
        public float B { get; set; }
        public ChamferBase InnerCornerChamfer { get; set; }
        public ChamferBase OuterCornerChamfer { get; set; }
        /// <summary>
        /// IsChangePosition defaults to true.
        /// </summary>
        public bool IsChangePosition { get; set; } = true;
        #endregion
        #region Methods

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // The mid-plane position is whatever Position the plate currently holds.
                return Position;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }

    #endregion
}
